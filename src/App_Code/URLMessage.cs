/*
 * Parses a query-string-style message into name/value pairs and returns values by name, with a
 * fallback.
 */
using System;
using System.Collections.Specialized;
using System.Web;

public class URLMessage
{
    private NameValueCollection parameters;

    public URLMessage(String message)
    {
        parameters = HttpUtility.ParseQueryString(message);
    }

    public String GetParam(String name, String defaultValue)
    {
        // A missing name yields defaultValue; a repeated name yields its values joined by commas.
        return parameters[name] ?? defaultValue;
    }
}
