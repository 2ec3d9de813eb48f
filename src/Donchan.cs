using Amaoto;

namespace Taiko
{
    /// <summary>
    /// Animates the character from a strip of 1039 numbered frames.
    /// </summary>
    class Donchan
    {
        public static Texture[] A = new Texture[1039];
        public static Counter c = new Counter(0, 1038, 5000, true);

        public void Draw()
        {
            c.Start();
            // The frame images are loaded on the first Draw call.
            if (A[0] == null)
            {
                for (int i = 0; i < 1039; ++i)
                {
                    A[i] = new Texture("Texture\\Enso\\Chara\\Normal\\" + i + ".png");
                }
            }
            c.Tick();
            A[c.Value].Draw(-50, -50);
        }
    }
}
