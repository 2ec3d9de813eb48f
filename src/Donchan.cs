/*
 * Animates the character from a shared static set of 1039 frames. Draw loads the frames when slot
 * 0 is empty, then ticks the looping counter and draws the frame indexed by its value.
 */
using Amaoto;

namespace Taiko
{
    class Donchan
    {
        public static Texture[] CharaFrames = new Texture[1039];
        public static Counter CharaCounter = new Counter(0, 1038, 5000, true);

        public void Draw()
        {
            CharaCounter.Start();
            // The frame images are loaded on the first Draw call.
            if (CharaFrames[0] == null)
            {
                for (int i = 0; i < 1039; ++i)
                {
                    CharaFrames[i] = new Texture("Texture\\Enso\\Chara\\Normal\\" + i + ".png");
                }
            }
            CharaCounter.Tick();
            CharaFrames[CharaCounter.Value].Draw(-50, -50);
        }
    }
}
