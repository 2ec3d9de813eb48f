namespace Taiko
{
    class DxDLLEx
    {
        /// <summary>
        /// Tiles an image over the whole draw screen, shifted by a scrolling offset.
        /// </summary>
        public static int DrawTileGraph(int x1, int x2, int y1, int y2, float txf, float tyf, int GrHandle)
        {
            int Erasew, Erase;
            DxLibDLL.DX.GetGraphSize(GrHandle, out Erasew, out Erase);

            // Taking the offset modulo the image size keeps it within one tile, so any scroll
            // value works.
            txf = txf % Erasew;
            tyf = tyf % Erase;

            int DHankeix, DHankeiy;
            DxLibDLL.DX.GetDrawScreenSize(out DHankeix, out DHankeiy);

            // Starting at -1 and going two past the screen count covers the gaps the offset opens
            // on either edge.
            for (int yc = -1; yc < DHankeiy / Erase + 2; yc++)
            {
                for (int xc = -1; xc < DHankeix / Erasew + 2; xc++)
                {
                    DxLibDLL.DX.DrawGraphF(xc * Erasew + txf, yc * Erase + tyf, GrHandle, 1);
                }
            }

            return 0;
        }
    }
}
