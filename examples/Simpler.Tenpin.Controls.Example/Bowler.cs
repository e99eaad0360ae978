/*
 * Example item type that the sample window lists for selection.
 */
namespace Simpler.Tenpin.Controls.Example
{
    public class Bowler : ISelectableItem
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
