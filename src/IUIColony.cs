/// <summary>
/// Interface for a UI group that is set up once and then refreshed.
/// </summary>
public interface IUIColony
{
    void init();
    void refresh();
}
