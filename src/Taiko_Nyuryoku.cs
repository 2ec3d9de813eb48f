/*
 * A singleton keyboard state. Each Taiko_Koushin reads all 256 keys and counts, for each key, the
 * consecutive updates it has been held, resetting to 0 on release. A count of 1 means the key was
 * pressed in this update.
 */
using DxLibDLL;
namespace Taiko
{
	class Taiko_Nyuryoku
	{
		byte[] bytes = new byte[256];    //押されてないとき0、 押されてると押されているキーの数値になる
		int[] cntBytes = new int[256];   //tick数

		public static Taiko_Nyuryoku Singleton_pattern { get; private set; }
		static Taiko_Nyuryoku()
		{
			Singleton_pattern = new Taiko_Nyuryoku();
		}

		public int Taiko_GetCount(int Taiko_key)
		{
			return (cntBytes[Taiko_key]);
		}
		public void Taiko_Koushin()
		{
			// Counts change only when GetHitKeyStateAll returns 0; otherwise they keep their
			// previous values.
			if (DX.GetHitKeyStateAll(bytes) == 0)
			{
				for (int i = 0; i < bytes.Length; ++i)
				{
					if (0 != bytes[i])
					{
						cntBytes[i]++;
					}
					else
					{
						cntBytes[i] = 0;
					}
				}
			}
		}
	}
}
