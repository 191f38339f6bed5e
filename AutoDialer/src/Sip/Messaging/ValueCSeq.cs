using System;
using System.Globalization;

namespace Sip.Messaging
{
    public sealed class ValueCSeq : HeaderValue
    {
        private int number;
        private string method;

        public ValueCSeq(int number, string method)
            : base()
        {
            this.number = number;
            this.method = method;
        }

        public ValueCSeq(string value)
            : base()
        {
            string[] parts = value.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2)
            {
                throw new FormatException(value);
            }
            number = int.Parse(parts[0], CultureInfo.InvariantCulture);
            method = parts[1];
        }

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public string Method
        {
            get { return method; }
        }

        public override string ToString()
        {
            return number.ToString(CultureInfo.InvariantCulture) + " " + method;
        }
    }
}
