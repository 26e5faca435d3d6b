namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Holds one value, such as a grouped consignment number.
    /// </summary>
    public class ConsignmentKey<T>
    {
        public T con { get; set; }

        public ConsignmentKey(T con)
        {
            this.con = con;
        }
    }
}
