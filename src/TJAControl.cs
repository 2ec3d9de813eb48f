/*
 * Builds the song-select list from every .tja file directly inside a folder, and links the items
 * into a circular list through Prev and Next.
 */
using System.Collections.Generic;

namespace Taiko
{
    class TJAControl
    {
        public List<ISelectItem> SelectItemList { get; set; } = new List<ISelectItem>();

        public TJAControl(string folderPath)
        {
            foreach (var file in System.IO.Directory.EnumerateFiles(folderPath, "*.tja"))
            {
                var tja = new TJA(file);
                SelectItemList.Add(new TJASelectItem
                {
                    TJA = tja
                });
            }
            for (int i = 0; i < SelectItemList.Count; ++i)
            {
                // Adding Count - 1 before the modulo keeps the index non-negative. With 3 items,
                // item 0 gets Prev 2 and Next 1. A single item links to itself, and an empty
                // folder skips this loop.
                SelectItemList[i].Prev = SelectItemList[(i + (SelectItemList.Count - 1)) % SelectItemList.Count];
                SelectItemList[i].Next = SelectItemList[(i + 1) % SelectItemList.Count];
            }
        }
    }
}
