/*
 * Holds a single shared ResourceManager in a static field that any code may set or read.
 */
using System.Resources;

namespace SelriNix
{
    class Language
    {

        public static ResourceManager LocalRM;
    }
}
