/*
 * Fills the draw screen with repeated copies of one image, shifted by a scroll offset.
 */
namespace Taiko
{
    class DxDLLEx
    {
        public static int DrawTileGraph(int x1, int x2, int y1, int y2, float txf, float tyf, int GrHandle)
        {
            int graphWidth, graphHeight;
            DxLibDLL.DX.GetGraphSize(GrHandle, out graphWidth, out graphHeight);

            // C#'s % keeps the sign, so for a 512-wide image an offset of -1030 becomes -6.
            txf = txf % graphWidth;
            tyf = tyf % graphHeight;

            int screenWidth, screenHeight;
            DxLibDLL.DX.GetDrawScreenSize(out screenWidth, out screenHeight);

            // Tiles run from index -1 to screen/size + 1, so a spare tile covers each edge
            // whichever way the offset shifts. If the size reads as 0, this integer division
            // throws.
            for (int yc = -1; yc < screenHeight / graphHeight + 2; yc++)
            {
                for (int xc = -1; xc < screenWidth / graphWidth + 2; xc++)
                {
                    DxLibDLL.DX.DrawGraphF(xc * graphWidth + txf, yc * graphHeight + tyf, GrHandle, 1);
                }
            }

            return 0;
        }
    }
}
