namespace RalteTec.MapEditor
{
    public class MyDecimal
    {
        public MyDecimal(double arg1)
        {
        }
        public decimal Value { get; set; }
    }
}
