/*
 * Three request outcomes: success, client error and server error, numbered 0 to 2.
 */
namespace MireZa
{
    public enum RequestReturnType
    {
        SUCCESS,
        CLIENT_ERROR,
        SERVER_ERROR
    }
}
