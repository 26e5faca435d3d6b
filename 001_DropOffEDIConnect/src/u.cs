namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Holds one value, such as a grouped consignment number.
    /// </summary>
    public class u<T>
    {
        public T con { get; set; }

        public u(T con)
        {
            this.con = con;
        }
    }
}
