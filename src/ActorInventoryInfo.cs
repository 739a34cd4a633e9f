/// <summary>
/// An empty class: its instances hold no data and offer no behaviour of their own.
/// </summary>
public class ActorInventoryInfo
{
}
