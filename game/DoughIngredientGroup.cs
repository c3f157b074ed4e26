/// <summary>
/// Extends the sliding container with a set of items; Complete is true only when every item is
/// complete, and also for an empty array, and Reset clears them all.
/// </summary>
public class DoughIngredientGroup : DoughIngredientContainer
{
    public DoughIngredientGroupItem[] containers;

    public bool Complete
    {
        get
        {
            foreach (DoughIngredientGroupItem item in this.containers)
            {
                if (!item.Complete)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public void Reset()
    {
        foreach (DoughIngredientGroupItem item in this.containers)
        {
            item.Complete = false;
        }
    }
}
