// The host application's part: passes its arguments (mode, then up to three values) to DllFunc
// and prints what comes back.
using System;
using System.Linq;
using MacMBoxExport;

// Missing arguments arrive as null, and DllFunc answers those with an error string.
Console.WriteLine(await new MSWinClass1().DllFunc(args.ElementAtOrDefault(0), args.ElementAtOrDefault(1), args.ElementAtOrDefault(2), args.ElementAtOrDefault(3)));
