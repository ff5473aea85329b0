// Build-time helper used by ../Resources.targets (not part of AppFrame.exe).
// Compiles .resx files to binary .resources files the way resgen does:
// ResXResourceReader (deserializes images, icons, ImageListStreamers) -> ResourceWriter.
// Runs under Mono on Linux, natively on Windows.
// Usage: ResxToResources.exe in1.resx out1.resources [in2.resx out2.resources ...]
using System;
using System.Collections;
using System.IO;
using System.Resources;

internal static class ResxToResources
{
    private static int Main(string[] args)
    {
        if (args.Length == 0 || args.Length % 2 != 0)
        {
            Console.Error.WriteLine("usage: ResxToResources in.resx out.resources [in.resx out.resources ...]");
            return 2;
        }
        for (int i = 0; i < args.Length; i += 2)
        {
            try
            {
                Convert(args[i], args[i + 1]);
                Console.WriteLine("ResxToResources: " + args[i] + " -> " + args[i + 1]);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(args[i] + ": error RESX0001: " + e);
                return 1;
            }
        }
        return 0;
    }

    private static void Convert(string resxPath, string resourcesPath)
    {
        string tmp = resourcesPath + ".tmp";
        using (var reader = new ResXResourceReader(resxPath))
        {
            reader.BasePath = Path.GetDirectoryName(Path.GetFullPath(resxPath));
            using (var writer = new ResourceWriter(tmp))
            {
                foreach (DictionaryEntry entry in reader)
                    writer.AddResource((string)entry.Key, entry.Value);
                writer.Generate();
            }
        }
        if (File.Exists(resourcesPath))
            File.Delete(resourcesPath);
        File.Move(tmp, resourcesPath);
    }
}
