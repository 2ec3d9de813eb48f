using DxLibDLL;

namespace Taiko
{
    /// <summary>
    /// Each call loads a fresh sound handle before it plays.
    /// </summary>
    class Taiko_Sound
    {
        public static void Don()
        {
            int se = DX.LoadSoundMem("Sound\\Don.ogg");
            DX.PlaySoundMem(se, DX.DX_PLAYTYPE_BACK);
        }

        public static void Kat()
        {
            int se = DX.LoadSoundMem("Sound\\Ka.ogg");
            DX.PlaySoundMem(se, DX.DX_PLAYTYPE_BACK);
        }

    }
}
