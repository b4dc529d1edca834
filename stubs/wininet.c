/* Stand-in for wininet.dll, Windows' HTTP client: the members the engine calls, handed on to
 * libcurl. A request goes out when it is sent (http, or https when its flags hold
 * INTERNET_FLAG_SECURE); the reply body is buffered for InternetReadFile. Handles come from the
 * low region, since the engine keeps them in 32-bit slots. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <curl/curl.h>
#include "standins.h"

#define INTERNET_FLAG_SECURE 0x00800000u

typedef struct {
    char host[256], verb[16], path[2048];
    unsigned short port;
    uint32_t flags;
    char *reply;
    size_t reply_size, reply_read;
} handle;

static size_t keep_reply(char *data, size_t size, size_t count, void *user)
{
    handle *request = user;
    char *reply = realloc(request->reply, request->reply_size + size * count);
    if (!reply)
        return 0;
    memcpy(reply + request->reply_size, data, size * count);
    request->reply = reply;
    request->reply_size += size * count;
    return size * count;
}

static void copy_text(char *target, size_t size, const char *text)
{
    strncpy(target, text ? text : "", size - 1);
}

void *InternetOpenA(const char *agent, uint32_t access, const char *proxy, const char *bypass, uint32_t flags)
{
    static int started;
    if (!started)
        started = curl_global_init(CURL_GLOBAL_DEFAULT) == CURLE_OK;
    return started ? low_alloc(sizeof(handle)) : NULL;
}

void *InternetConnectA(void *session, const char *host, unsigned short port, const char *user,
                       const char *password, uint32_t service, uint32_t flags, uintptr_t context)
{
    if (!session)
        return NULL;
    handle *connection = low_alloc(sizeof(handle));
    copy_text(connection->host, sizeof connection->host, host);
    connection->port = port;
    return connection;
}

void *HttpOpenRequestA(void *connect, const char *verb, const char *path, const char *version,
                       const char *referrer, const char **accept, uint32_t flags, uintptr_t context)
{
    if (!connect)
        return NULL;
    handle *request = low_alloc(sizeof(handle));
    *request = *(handle *)connect;
    copy_text(request->verb, sizeof request->verb, verb ? verb : "GET");
    copy_text(request->path, sizeof request->path, path ? path : "/");
    request->flags = flags;
    return request;
}

int HttpSendRequestA(void *handle_, const char *headers, uint32_t headers_length, const void *body,
                     uint32_t body_length)
{
    handle *request = handle_;
    if (!request)
        return 0;
    char url[2400];
    snprintf(url, sizeof url, "%s://%s:%u%s", request->flags & INTERNET_FLAG_SECURE ? "https" : "http",
             request->host, request->port, request->path);
    CURL *curl = curl_easy_init();
    if (!curl)
        return 0;
    /* The header text is lines ending in CR LF; (uint32_t)-1 means it is zero-terminated. */
    struct curl_slist *header_list = NULL;
    if (headers) {
        size_t length = headers_length == UINT32_MAX ? strlen(headers) : headers_length;
        char *text = strndup(headers, length);
        for (char *line = strtok(text, "\r\n"); line; line = strtok(NULL, "\r\n"))
            header_list = curl_slist_append(header_list, line);
        free(text);
    }
    curl_easy_setopt(curl, CURLOPT_URL, url);
    curl_easy_setopt(curl, CURLOPT_HTTPHEADER, header_list);
    if (strcmp(request->verb, "GET") != 0) {
        curl_easy_setopt(curl, CURLOPT_POSTFIELDSIZE, (long)body_length);
        curl_easy_setopt(curl, CURLOPT_POSTFIELDS, body ? body : "");
        curl_easy_setopt(curl, CURLOPT_CUSTOMREQUEST, request->verb);
    }
    curl_easy_setopt(curl, CURLOPT_WRITEFUNCTION, keep_reply);
    curl_easy_setopt(curl, CURLOPT_WRITEDATA, request);
    free(request->reply);
    request->reply = NULL;
    request->reply_size = request->reply_read = 0;
    CURLcode result = curl_easy_perform(curl);
    curl_slist_free_all(header_list);
    curl_easy_cleanup(curl);
    return result == CURLE_OK;
}

int InternetReadFile(void *handle_, void *buffer, uint32_t size, uint32_t *read)
{
    handle *request = handle_;
    if (!request || !read)
        return 0;
    size_t left = request->reply_size - request->reply_read;
    *read = (uint32_t)(left < size ? left : size);
    if (*read)
        memcpy(buffer, request->reply + request->reply_read, *read);
    request->reply_read += *read;
    return 1;
}

int InternetCloseHandle(void *handle_)
{
    handle *h = handle_;
    if (!h)
        return 0;
    free(h->reply);
    low_free(h);
    return 1;
}
