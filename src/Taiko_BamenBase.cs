/*
 * The base for every scene: Hajimari runs on entry, Koushin and Byoga run each frame, and Owari
 * runs on leaving.
 */
namespace Taiko
{
	abstract class Taiko_BamenBase
	{
		public abstract void Hajimari();
		public abstract void Koushin();
		public abstract void Byoga();
		public abstract void Owari();

		//Hajimari()メソッド,画面初期化・作成のメソッド
	}
}
