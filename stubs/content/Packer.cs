// Stands in for the resource server's packing tool: lays a plain game folder out as the lobby's
// updater reads it, <out>/<game>/u_2018_2_9/android/{config,lua,ab}. Each top folder of the game
// becomes one bundle (a zip) whose main asset is the folder's name; "LuaOut" is the code bundle.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text.Json;
using AssetBundles;

public static class Packer
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: dotnet run --project stubs/content -- <game folder> <out folder>");
            return 1;
        }
        Pack(args[0], args[1]);
        return 0;
    }

    public static void Pack(string gameFolder, string outFolder)
    {
        string game = Path.GetFileName(Path.GetFullPath(gameFolder).TrimEnd('/', '\\'));
        string codePath = Utility.GetGameCodePathLocation(outFolder, game);
        string assetPath = Utility.GetGameAssetPathLocation(outFolder, game);
        AssetBundleContext codeContext = new AssetBundleContext();
        AssetBundleContext assetContext = new AssetBundleContext();
        Dictionary<string, string[]> manifest = new Dictionary<string, string[]>();

        foreach (string folder in Directory.GetDirectories(gameFolder))
        {
            string assetName = Path.GetFileName(folder);
            bool isCode = assetName == AssetBundleConstant.CodeOutLocation;
            string bundle = Path.Combine(isCode ? codePath : assetPath, assetName.ToLower());
            WriteBundle(bundle, folder, file => isCode ? LuaFramework.ABManager.GetCodeZipCodeAssetName(game, file + ".bytes") : file);
            (isCode ? codeContext : assetContext).assetBundleInfoList.Add(Info(assetName, bundle, true));
            if (!isCode)
                manifest[assetName.ToLower()] = new string[0];
        }

        // The manifest bundle "ab": bundle name -> dependencies.
        string manifestBundle = Path.Combine(assetPath, "ab");
        File.Delete(manifestBundle);
        using (ZipArchive zip = ZipFile.Open(manifestBundle, ZipArchiveMode.Create))
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry("AssetBundleManifest").Open()))
            writer.Write(JsonSerializer.Serialize(manifest));
        assetContext.assetBundleInfoList.Add(Info("ab", manifestBundle, false));

        Directory.CreateDirectory(Utility.GetConfigPathLocation(outFolder, game));
        AssetBundleVersion version = new AssetBundleVersion();
        version.platform = Utility.GetPlatformName();
        version.codeVersion.UpgradeVersionCode();
        version.assetVersion.UpgradeVersionCode();
        AssetBundleVersion.Write(version, outFolder, game);
        Utility.WriteBase64JsonDataToFile(Utility.GetCodeContextFileFullPath(outFolder, game), codeContext);
        Utility.WriteBase64JsonDataToFile(Utility.GetAssetContextFileFullPath(outFolder, game), assetContext);
    }

    static void WriteBundle(string bundle, string folder, Func<string, string> entryName)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(bundle));
        File.Delete(bundle);
        using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                zip.CreateEntryFromFile(file, entryName(Path.GetRelativePath(folder, file).Replace('\\', '/')));
    }

    static AssetBundleInfo Info(string assetName, string bundle, bool isMainAsset)
    {
        string name = Path.GetFileName(bundle);
        return new AssetBundleInfo(assetName, name, isMainAsset, 1, Utility.GetFileMD5(bundle), name, new FileInfo(bundle).Length);
    }
}
