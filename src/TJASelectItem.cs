/*
 * A select-list entry wrapping a TJA. Title, Genre and GenreColor read and write through to it, so
 * TJA must be set first.
 */
namespace Taiko
{
    class TJASelectItem : ISelectItem
    {
        public TJA TJA { get; set; }
        public ISelectItem Next { get; set; }
        public ISelectItem Prev { get; set; }

        public string Title { get => TJA.Title; set => TJA.Title = value; }
        public string Genre { get => TJA.Genre; set => TJA.Genre = value; }
        public uint GenreColor { get => TJA.GenreColor; set => TJA.GenreColor = value; }
    }
}
