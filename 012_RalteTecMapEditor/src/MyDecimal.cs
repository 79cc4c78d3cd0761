namespace RalteTec.MapEditor
{
    /// <summary>
    /// 把 double 转成编辑框可用的 decimal：非数取 0，超出 decimal 范围的取其边界
    /// </summary>
    public class MyDecimal
    {
        public MyDecimal(double value)
        {
            if (double.IsNaN(value))
                Value = 0;
            else if (value >= (double)decimal.MaxValue)
                Value = decimal.MaxValue;
            else if (value <= (double)decimal.MinValue)
                Value = decimal.MinValue;
            else
                Value = (decimal)value;
        }

        public decimal Value { get; private set; }
    }
}
