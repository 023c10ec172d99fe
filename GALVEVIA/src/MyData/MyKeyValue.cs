namespace GALVEVIA.MyData
{
    /// <summary>
    /// A list item: Key is the stored code and Value the text shown.
    /// </summary>
    public class MyKeyValue
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
