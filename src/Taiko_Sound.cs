using DxLibDLL;

namespace Taiko
{
    /// <summary>
    /// Each sound is loaded once, and each call plays it again.
    /// </summary>
    class Taiko_Sound
    {
        static int don = DX.LoadSoundMem("Sound\\Don.ogg");
        static int kat = DX.LoadSoundMem("Sound\\Ka.ogg");

        public static void Don()
        {
            DX.PlaySoundMem(don, DX.DX_PLAYTYPE_BACK);
        }

        public static void Kat()
        {
            DX.PlaySoundMem(kat, DX.DX_PLAYTYPE_BACK);
        }

    }
}
