/*
 * Holds one public string field named List; SetData does nothing.
 */
using System.Collections.Generic;
public class VegList
{
    public string List;

    public void SetData()
    {
    }
}
