/*
 * Holds call arguments and answers as a string-keyed dictionary. The second constructor copies an
 * existing one.
 */
using System.Collections.Generic;

namespace VelraRia
{
    public class Parameter : Dictionary<string, object>
    {
        public Parameter()
        {
        }

        public Parameter(Dictionary<string, object> dictionary) : base(dictionary)
        {
        }
    }
}
