// Stand-in for the Heat Pump Keymark web site: serves a folder laid out as the scan writes it.
using System;

namespace KeymarkSite
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            throw new NotImplementedException();
        }
    }
}
