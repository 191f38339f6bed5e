using System.Globalization;

namespace Sip.Messaging
{
    public sealed class ValueNumeric : HeaderValue
    {
        private int number;

        public ValueNumeric(int value)
            : base()
        {
            number = value;
        }

        public ValueNumeric(string value)
            : this(int.Parse(value.Trim(), CultureInfo.InvariantCulture))
        {
        }

        public int Value
        {
            get { return number; }
            set { number = value; }
        }

        public override string ToString()
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
