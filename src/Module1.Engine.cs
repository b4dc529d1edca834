using System.Globalization;
using System.Text;

// The HTTP engine's steps. Its CONNECTION_OBJECT sits at offset 0: port (short at 0), request
// flags (int at 4), the internet session handle (int at 8, 0 = none open), host name (string 12).
internal partial class Module1
{
    // One request: opens the session when none is open, connects to the host and port, sends the
    // form-encoded body and returns the number that the service answers (0 when it fails).
    internal unsafe static int SendRequest(HTTP_ENGINE* self, string verb, string path, string form)
    {
        if (*(int*)((nint)self + 8) == 0)
        {
            fixed (byte* agent = Text("Program"))
            {
                // INTERNET_OPEN_TYPE_PRECONFIG
                *(int*)((nint)self + 8) = (int)InternetOpenA((sbyte*)agent, 0u, null, null, 0u);
            }
        }
        // INTERNET_SERVICE_HTTP
        void* connection = InternetConnectA((void*)*(int*)((nint)self + 8), StringCStr((std.@string*)((nint)self + 12)), *(ushort*)self, null, null, 3u, 0u, 0u);
        if (connection == null)
        {
            return 0;
        }
        int result = 0;
        byte[] headers = Text("Content-Type: application/x-www-form-urlencoded\r\n");
        byte[] body = Text(form ?? "");
        fixed (byte* verbText = Text(verb), pathText = Text(path), headerText = headers, bodyText = body)
        {
            void* request = HttpOpenRequestA(connection, (sbyte*)verbText, (sbyte*)pathText, null, null, null, (uint)(*(int*)((nint)self + 4)), 0u);
            if (request != null)
            {
                if (HttpSendRequestA(request, (sbyte*)headerText, (uint)headers.Length - 1u, bodyText, (uint)body.Length - 1u) != 0)
                {
                    var reply = new StringBuilder();
                    byte* buffer = stackalloc byte[64];
                    uint read;
                    while (InternetReadFile(request, buffer, 64u, &read) != 0 && read != 0u)
                    {
                        reply.Append(Encoding.ASCII.GetString(buffer, (int)read));
                    }
                    int.TryParse(reply.ToString().Trim(), out result);
                }
                InternetCloseHandle(request);
            }
        }
        InternetCloseHandle(connection);
        return result;
    }

    // Zero-terminated UTF-8 text for the native calls.
    internal static byte[] Text(string text)
    {
        return Encoding.UTF8.GetBytes(text + "\0");
    }

    // The std::string at offset of record, URL-escaped byte by byte.
    internal unsafe static string Escape(void* record, int offset)
    {
        var escaped = new StringBuilder();
        for (byte* c = (byte*)StringCStr((std.@string*)((nint)record + offset)); *c != 0; c++)
        {
            if ((*c >= 'a' && *c <= 'z') || (*c >= 'A' && *c <= 'Z') || (*c >= '0' && *c <= '9') || *c == '-' || *c == '_' || *c == '.' || *c == '~')
            {
                escaped.Append((char)*c);
            }
            else
            {
                escaped.Append('%').Append(((int)*c).ToString("X2"));
            }
        }
        return escaped.ToString();
    }

    // The float at offset of record, as the service reads it.
    internal unsafe static string Amount(void* record, int offset)
    {
        return System.Uri.EscapeDataString((*(float*)((nint)record + offset)).ToString(CultureInfo.InvariantCulture));
    }

    internal unsafe static int PostRestaurant(HTTP_ENGINE* self, RESTAURANT* r)
    {
        return SendRequest(self, "POST", "/restaurants", "id=" + Escape(r, 0) + "&name=" + Escape(r, 28));
    }

    internal unsafe static void CloseSession(HTTP_ENGINE* self)
    {
        int session = *(int*)((nint)self + 8);
        if (session != 0)
        {
            InternetCloseHandle((void*)session);
            *(int*)((nint)self + 8) = 0;
        }
    }

    // The number of orders waiting for the restaurant goes into its int at 412.
    internal unsafe static int GetWaitingOrders(HTTP_ENGINE* self, RESTAURANT* r)
    {
        int waiting = SendRequest(self, "GET", "/orders?restaurant=" + Escape(r, 0), null);
        *(int*)((nint)r + 412) = waiting;
        return waiting;
    }

    // 0: the service does not know the client yet.
    internal unsafe static int FindClient(HTTP_ENGINE* self, CLIENT* c)
    {
        return SendRequest(self, "GET", "/clients?id=" + *(long*)((nint)c + 8), null);
    }

    internal unsafe static int PostClient(HTTP_ENGINE* self, CLIENT* c)
    {
        return SendRequest(self, "POST", "/clients", "id=" + *(long*)((nint)c + 8) + "&name=" + Escape(c, 16));
    }

    internal unsafe static int PostAddress(HTTP_ENGINE* self, CLIENT* c)
    {
        return SendRequest(self, "POST", "/addresses", "client=" + *(long*)((nint)c + 8) + "&address=" + Escape(c, 80));
    }

    internal unsafe static int PostPhone(HTTP_ENGINE* self, CLIENT* c)
    {
        return SendRequest(self, "POST", "/phones", "client=" + *(long*)((nint)c + 8) + "&phone=" + Escape(c, 44));
    }

    internal unsafe static int PostOrder(HTTP_ENGINE* self, ORDER_CLASS* o)
    {
        return SendRequest(self, "POST", "/orders", "id=" + *(long*)((nint)o + 776) + "&restaurant=" + Escape(o, 796) + "&client=" + *(long*)((nint)o + 992) + "&total=" + Amount(o, 2664));
    }

    // One request per string of the item vector at 908; returns the sum of the answers.
    internal unsafe static int PostItems(HTTP_ENGINE* self, ORDER_CLASS* o)
    {
        int saved = 0;
        std.vector_string* items = (std.vector_string*)((nint)o + 908);
        for (int item = *(int*)((nint)items + 12); item != *(int*)((nint)items + 16); item += 28)
        {
            saved += SendRequest(self, "POST", "/items", "order=" + *(long*)((nint)o + 776) + "&item=" + Escape((void*)item, 0));
        }
        return saved;
    }

    internal unsafe static int PostPayment(HTTP_ENGINE* self, ORDER_CLASS* o)
    {
        return SendRequest(self, "POST", "/payments", "order=" + *(long*)((nint)o + 776) + "&amount=" + Amount(o, 2664) + "&method=" + Escape(o, 2580));
    }

    internal unsafe static int PostNote(HTTP_ENGINE* self, ORDER_CLASS* o)
    {
        return SendRequest(self, "POST", "/notes", "order=" + *(long*)((nint)o + 776) + "&note=" + Escape(o, 824));
    }

    internal unsafe static int PostState(HTTP_ENGINE* self, ORDER_CLASS* o)
    {
        return SendRequest(self, "POST", "/states", "order=" + *(long*)((nint)o + 776) + "&state=" + *(int*)((nint)o + 784));
    }

    internal unsafe static int SetupPrintRegion(HTTP_ENGINE* self, PRINT_REGION_SRTUCT* region)
    {
        return CreatePrintFont(region);
    }
}
