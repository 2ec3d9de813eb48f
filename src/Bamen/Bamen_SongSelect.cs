/*
 * Song-select scene. Hajimari starts the character-animation counter, loads its 59 frames and sets
 * the shared selection now to the first song in the static list. It must run before Koushin or
 * Byoga, because both read these. Koushin ticks the counter and reads keys: Return plays a sound
 * and switches to the "Enso" scene, while D and K flip now between the first two items. Byoga
 * draws a scrolling tiled background, fixed panels, a fading coin panel, the current character
 * frame and a column of bars labelled with now's title.
 */
using Amaoto;
using DxLibDLL;
using System.Drawing;

namespace Taiko.Bamen
{
    class Bamen_SongSelect : Taiko_BamenBase
    {
        /// <summary>
        /// The counter runs from 0 to 58 inclusive, which is 59 values, one for each slot in
        /// CharaFrames.
        /// </summary>
        const long CharaBegin = 0, CharaEnd = 58, CharaInterval = 20000;
        /// <summary>
        /// Background tile offset. Byoga lowers x by 1.5 on each call, so the background scrolls
        /// left while y stays 0.
        /// </summary>
        float x = 0;
        float y = 0;
        /// <summary>
        /// Pulse for the coin panel: add flips sign at 0 and at 255, so alpha sweeps 255→0→255 in
        /// steps of 1.
        /// </summary>
        int alpha=255;
        int add =-1;
        int count=0;
        Texture[] CharaFrames = new Texture[59];
        Counter CharaCounter = new Counter(CharaBegin, CharaEnd, CharaInterval, true);
        static public TJAControl tja = new TJAControl(@"Songs/");
        int bg = DX.LoadGraph(@"Texture\SongSelect\Genre_Background\GenreBackground_4.png");
        int bar = DX.LoadGraph(@"Texture\SongSelect\Bar_0.png");
        int bar_center = DX.LoadGraph(@"Texture\SongSelect\Bar_Center_0.png");
        int bar_white = DX.LoadGraph(@"Texture\SongSelect\Bar_White.png");
        int sb = DX.LoadGraph(@"Texture\SongSelect\ScoreBoard.png");
        int tb = DX.LoadGraph(@"Texture\SongSelect\Timer_Base.png");
        int rc = DX.LoadGraph(@"Texture\SongSelect\Remnant_Coins.png");
        int nsb = DX.LoadGraph(@"Texture\SongSelect\NowSong_Base.png");
        static public int Font = DX.CreateFontToHandle("FOT-大江戸勘亭流 Std E", 50, 1, DX.DX_FONTTYPE_ANTIALIASING_EDGE_8X8, 1, 4);
        static public ISelectItem now;

        public static Taiko_BamenBase Sakusei()
        {
            return new Bamen_SongSelect();
        }
        public override void Hajimari()
        {
            CharaCounter.Start();

            // The loop bound must match the CharaFrames array size, one above the counter's end, or
            // CharaFrames[CharaCounter.Value] goes out of range.
            for (int i=0;i<59;i++)
            {
                CharaFrames[i] = new Texture(@"Texture\SongSelect\Chara\Normal\"+i+".png");
            }
            // The list needs at least one item, and the D and K handlers read index 1, so they
            // need two.
            now = tja.SelectItemList[0];
            
        }

        public override void Koushin()
        {
            CharaCounter.Tick();

            // Each key acts only when its count is exactly 1.
            if (Taiko_Nyuryoku.Singleton_pattern.Taiko_GetCount((int)Keys.Key.Return) == 1)
            {
                Taiko_Sound.Don();
                Taiko_BamenControl.Singleton_pattern.ChangeBamen("Enso");
            }
            // D and K both flip between the same two songs, so with only two songs either direction
            // gives the same result.
            if (Taiko_Nyuryoku.Singleton_pattern.Taiko_GetCount((int)Keys.Key.D) == 1)
            {
                if (now == tja.SelectItemList[1])
                {
                    now = tja.SelectItemList[0];
                }
                else
                {
                    now = tja.SelectItemList[1];
                }
                Taiko_Sound.Kat();
            }
            if (Taiko_Nyuryoku.Singleton_pattern.Taiko_GetCount((int)Keys.Key.K) == 1)
            {
                if (now == tja.SelectItemList[0])
                {
                    now = tja.SelectItemList[1];
                }
                else
                {
                    now = tja.SelectItemList[0];
                }
                Taiko_Sound.Kat();
            }
        }

        public override void Byoga()
        {
            DX.SetDrawMode(DX.DX_DRAWMODE_BILINEAR);

            DxDLLEx.DrawTileGraph(0, 1920, 0, 1080, x, y, bg);
            alpha += add;
            if (alpha == 0 || alpha == 255)
            {
                add = -add;
            }
            DX.DrawGraph(0, 0, sb, DX.TRUE);
            DX.DrawGraph(0, 0, tb, DX.TRUE);
            // Only the coin panel uses the fading alpha. Blending is switched off right after, so
            // later panels draw opaque.
            DX.SetDrawBlendMode(DX.DX_BLENDMODE_ALPHA, alpha);
            DX.DrawGraph(0, 0, rc, DX.TRUE);
            DX.SetDrawBlendMode(DX.DX_BLENDMODE_NOBLEND, 0);
            DX.DrawGraph(0, 0, nsb, DX.TRUE);
            CharaFrames[CharaCounter.Value].Draw(20, 580);

            int width = 942;
            int height = 136;
            // Centre bar position: xa = 960 - 471 = 489, ya = 540 - 68 = 472.
            int xa = 960 - width/2;
            int ya = 540 - height/2;
            int gap = 115;
            // Each width call below gets the title's Shift_JIS byte count as the string length.
            var enc= System.Text.Encoding.GetEncoding("Shift_JIS");

            DX.DrawGraph(0, 0, bar_center, DX.TRUE);
            DX.DrawStringToHandle(960 - DX.GetDrawStringWidthToHandle(now.Title, enc.GetByteCount(now.Title), Font) / 2, ya - DX.GetFontSizeToHandle(Font) / 2-20, now.Title, 0xffffff, Font);

            // Five bars above the centre, each 45 left and 138 up from the last: i = 1 lands at
            // (444, 219) and i = 5 at (264, -333), above the top of the screen.
            for (int i = 1; i <= 5; i++)
            {
                DX.DrawGraph(xa-45*i, ya-gap - 138*i, bar, DX.TRUE);
                DX.DrawGraph(xa - 45 * i, ya - gap - 138 * i, bar_white, DX.TRUE);
                DX.DrawStringToHandle(960 - DX.GetDrawStringWidthToHandle(now.Title, enc.GetByteCount(now.Title), Font) / 2-45 * i, 540 - DX.GetFontSizeToHandle(Font) / 2 - gap - 138 * i, now.Title, 0xffffff, Font);
            }
            // Mirror image below the centre, with i = 1 at (534, 725). All ten bars show now's
            // title.
            for (int i = 1; i <= 5; i++)
            {
                DX.DrawGraph(xa + 45 * i, ya + gap + 138 * i, bar, DX.TRUE);
                DX.DrawGraph(xa + 45 * i, ya + gap + 138 * i, bar_white, DX.TRUE);
                DX.DrawStringToHandle(960 - DX.GetDrawStringWidthToHandle(now.Title, enc.GetByteCount(now.Title), Font) / 2+45*i, 540 - DX.GetFontSizeToHandle(Font) / 2 + gap+138*i, now.Title, 0xffffff, Font);
            }

            x -= 1.5f;




        }


        public override void Owari()
        {
        }
    }
}
