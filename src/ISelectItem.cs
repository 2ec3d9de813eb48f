/*
 * Song-list entry: links to neighbouring entries, plus title, genre and genre colour.
 */
namespace Taiko
{
    interface ISelectItem
    {
        ISelectItem Prev { get; set; }
        ISelectItem Next { get; set; }

        string Title { get; set; }
        string Genre { get; set; }
        uint GenreColor { get; set; }
    }


}
