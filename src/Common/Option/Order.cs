namespace Quanevio.Common.Option
{
    /// <summary>
    /// Sort direction sent as the order query value; the private constructor means only these
    /// static instances exist.
    /// </summary>
    public sealed class Order
    {
        public static readonly Order Asc = new Order("asc");
        public static readonly Order Desc = new Order("desc");

        private readonly string value;

        private Order(string value)
        {
            this.value = value;
        }

        public string Value
        {
            get { return this.value; }
        }
    }
}
