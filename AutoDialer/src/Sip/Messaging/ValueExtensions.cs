using System;
using System.Collections.Generic;
using System.Text;

namespace Sip.Messaging
{
    // The ";name=value" parameters of a header value or a URI.
    public sealed class ValueExtensions
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public ValueExtensions()
        {
        }

        public ValueExtensions(string text)
        {
            foreach (string part in text.Split(';'))
            {
                string item = part.Trim();
                if (item.Length == 0)
                {
                    continue;
                }
                int equals = item.IndexOf('=');
                if (equals < 0)
                {
                    Set(item, null);
                }
                else
                {
                    Set(item.Substring(0, equals).Trim(), item.Substring(equals + 1).Trim());
                }
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        public string Get(string name)
        {
            int index = IndexOf(name);
            return index < 0 ? null : items[index].Value;
        }

        public void Set(string name, string value)
        {
            int index = IndexOf(name);
            if (index < 0)
            {
                items.Add(new KeyValuePair<string, string>(name, value));
            }
            else
            {
                items[index] = new KeyValuePair<string, string>(name, value);
            }
        }

        public bool Remove(string name)
        {
            int index = IndexOf(name);
            if (index >= 0)
            {
                items.RemoveAt(index);
            }
            return index >= 0;
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> item in items)
            {
                if (text.Length > 0)
                {
                    text.Append(';');
                }
                text.Append(item.Key);
                if (item.Value != null)
                {
                    text.Append('=').Append(item.Value);
                }
            }
            return text.ToString();
        }

        private int IndexOf(string name)
        {
            return items.FindIndex(delegate(KeyValuePair<string, string> item)
            {
                return string.Equals(item.Key, name, StringComparison.OrdinalIgnoreCase);
            });
        }
    }
}
