// Stand-in for the outside client library's argument check, written from this project's callers.
using System;

namespace Cyteren.Validate
{
    public static class Validate
    {
        public static void NotNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }
}
