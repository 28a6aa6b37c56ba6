/*
 * Maps each StatusCode value to the text phrase written after a status number. Unknown and any
 * value the switch does not list give "none".
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp
{
    /// <summary>
    /// Holds no state, so calls depend only on the code passed in.
    /// </summary>
    public static class StatusCodeText
    {
        /// <summary>
        /// Returns a literal string for each case: nothing is built or cached, and the result is
        /// never null. For example, StatusCode.NotFound gives "Not Found".
        /// </summary>
        public static String GetText(StatusCode code)
        {
            switch (code)
            {
                // Unknown shares "none" with the default branch, so the text cannot tell an
                // unknown code from an unlisted one.
                case StatusCode.Unknown:
                    return "none";
                case StatusCode.Continue:
                    return "Continue";
                case StatusCode.OK:
                    return "OK";
                case StatusCode.Created:
                    return "Created";
                case StatusCode.LowOnStorageSpace:
                    return "Low on Storage Space";
                case StatusCode.MultipleChoices:
                    return "Multiple Choices";
                case StatusCode.MovedPermanently:
                    return "Moved Permanently";
                case StatusCode.Found:
                    return "Found";
                case StatusCode.SeeOther:
                    return "See Other";
                case StatusCode.UseProxy:
                    return "Use Proxy";
                case StatusCode.GoingAway:
                    return "Going Away";
                case StatusCode.LoadBalancing:
                    return "Load Balancing";
                case StatusCode.BadRequest:
                    return "Bad Request";
                case StatusCode.Unauthorized:
                    return "Unauthorized";
                case StatusCode.PaymentRequired:
                    return "Payment Required";
                case StatusCode.Forbidden:
                    return "Forbidden";
                case StatusCode.NotFound:
                    return "Not Found";
                case StatusCode.MethodNotAllowed:
                    return "Method Not Allowed";
                case StatusCode.NotAcceptable:
                    return "Not Acceptable";
                case StatusCode.ProxyAuthenticationRequired:
                    return "Proxy Authentication Required";
                case StatusCode.RequestTimeout:
                    return "Request Timeout";
                case StatusCode.Gone:
                    return "Gone";
                case StatusCode.LengthRequired:
                    return "Length Required";
                case StatusCode.PreconditionFailed:
                    return "Precondition Failed";
                case StatusCode.RequestEntityTooLarge:
                    return "Request Entity Too Large";
                // The hyphen in "Request-URI" is part of the phrase.
                case StatusCode.RequestURITooLong:
                    return "Request-URI Too Long";
                case StatusCode.UnsupportedMediaType:
                    return "Unsupported Media Type";
                case StatusCode.ParameterNotUnderstood:
                    return "Parameter Not Understood";
                // Both the member name and its text are lower case.
                case StatusCode.reserved:
                    return "reserved";
                case StatusCode.NotEnoughBandwidth:
                    return "Not Enough Bandwidth";
                case StatusCode.SessionNotFound:
                    return "Session Not Found";
                case StatusCode.MethodNotValidInThisState:
                    return "Method Not Valid In This State";
                case StatusCode.HeaderFieldNotValid:
                    return "Header Field Not Valid";
                case StatusCode.InvalidRange:
                    return "Invalid Range";
                // "Read-Only" keeps its hyphen.
                case StatusCode.ParameterIsReadOnly:
                    return "Parameter Is Read-Only";
                case StatusCode.AggregateOperationNotAllowed:
                    return "Aggregate Operation Not Allowed";
                case StatusCode.OnlyAggregateOperationAllowed:
                    return "Only Aggregate Operation Allowed";
                case StatusCode.UnsupportedTransport:
                    return "Unsupported Transport";
                case StatusCode.DestinationUnreachable:
                    return "Destination Unreachable";
                case StatusCode.InternalServerError:
                    return "Internal Server Error";
                case StatusCode.NotImplemented:
                    return "Not Implemented";
                case StatusCode.BadGateway:
                    return "Bad Gateway";
                case StatusCode.ServiceUnavailable:
                    return "Service Unavailable";
                case StatusCode.GatewayTimeout:
                    return "Gateway Timeout";
                case StatusCode.RTSPVersionNotSupported:
                    return "RTSP Version Not Supported";
                // This phrase is in sentence case, unlike the title-case phrases above it.
                case StatusCode.OptionNotSupport:
                    return "Option not support";
                // Any value not listed, including an integer cast to StatusCode, ends up here.
                default:
                    return "none";
            }
        }
    }
}
