namespace SELTEZA.Grid
{
    /// <summary>
    /// Holds one row object of the grid, as handed to the grid's delegates.
    /// </summary>
    public class ObjectWrapper
    {
        public object obj;
        public ObjectWrapper(object obj)
        {
            this.obj = obj;
        }
    }
}
