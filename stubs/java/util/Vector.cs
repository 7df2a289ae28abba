// Stand-in for Java's java.util.Vector: the members that the plug-in calls.
using System.Collections.Generic;

namespace java.util
{
    public class Vector : List<object>
    {
        public void addElement(object element)
        {
            Add(element);
        }

        public object[] toArray()
        {
            return ToArray();
        }
    }
}
