/*
 * Contract for selectable list items: a numeric Id and a display Title.
 */
namespace Simpler.Tenpin.Controls
{
    public interface ISelectableItem
    {
        int Id { get; }
        string Title { get; }
    }
}
