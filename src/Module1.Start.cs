using System;

// The start: Main sets the module going as the C++/CLI start-up would, with the global engine
// made by an app-domain initializer, then syncs and refreshes the restaurants it is given.
internal partial class Module1
{
    // The global engine, made by CreateEngine and torn down at exit by DestroyEngine.
    internal unsafe static HTTP_ENGINE* Engine;

    internal unsafe static void CreateEngine()
    {
        Engine = (HTTP_ENGINE*)@new(7300u);
        InitializeConnection((CONNECTION_OBJECT*)Engine);
        SetupPrintRegions(Engine);
        _atexit_m_appdomain(&DestroyEngine);
    }

    internal unsafe static void DestroyEngine()
    {
        RestaurantVectorTidy((std.vector_RESTAURANT*)((nint)Engine + 7276));
        delete(Engine);
        Engine = null;
    }

    // Appends managed text to a std::string.
    internal unsafe static void AppendText(std.@string* self, string text)
    {
        fixed (byte* bytes = Text(text))
        {
            StringAppend(self, (sbyte*)bytes);
        }
    }

    internal unsafe static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: Program URL ID:NAME [ID:NAME ...]");
            return 1;
        }
        PerAppDomainInitializers = new void*[] { (delegate*<void>)&CreateEngine };
        int gcRoot;
        CrtImplementationDetails.LanguageSupport* languageSupport = (CrtImplementationDetails.LanguageSupport*)&gcRoot;
        ConstructLanguageSupport(languageSupport);
        Initialize(languageSupport);
        DestroyLanguageSupport(languageSupport);

        // The connection points at the service: host and port, the secure flag only for https.
        var url = new Uri(args[0]);
        AppendText((std.@string*)((nint)Engine + 12), url.Host);
        *(short*)Engine = (short)url.Port;
        if (url.Scheme != Uri.UriSchemeHttps)
        {
            *(int*)((nint)Engine + 4) &= ~0x800000;
        }

        // The restaurant vector at 7276, one record per ID:NAME.
        std.vector_RESTAURANT* restaurants = (std.vector_RESTAURANT*)((nint)Engine + 7276);
        int first = (int)@new((uint)(args.Length - 1) * 472u);
        *(int*)((nint)restaurants + 12) = first;
        *(int*)((nint)restaurants + 16) = first + (args.Length - 1) * 472;
        *(int*)((nint)restaurants + 20) = first + (args.Length - 1) * 472;
        for (uint i = 0u; i < RestaurantVectorSize(restaurants); i++)
        {
            string[] restaurant = args[i + 1].Split(new[] { ':' }, 2);
            AppendText((std.@string*)RestaurantVectorAt(restaurants, i), restaurant[0]);
            AppendText((std.@string*)((nint)RestaurantVectorAt(restaurants, i) + 28), restaurant.Length > 1 ? restaurant[1] : "");
        }

        SyncRestaurants(Engine);
        RefreshRestaurants(Engine);
        for (uint i = 0u; i < RestaurantVectorSize(restaurants); i++)
        {
            RESTAURANT* r = RestaurantVectorAt(restaurants, i);
            Console.WriteLine(new string(StringCStr((std.@string*)r)) + " " + new string(StringCStr((std.@string*)((nint)r + 28))) + ": " + *(int*)((nint)r + 412) + " orders waiting");
        }
        return 0;
    }
}
