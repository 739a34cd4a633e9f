// The grid of an HM_ScrollView: its children are the pooled rows, one cellWidth apart.
public class HM_ScrollGrid : UIGrid
{
}
