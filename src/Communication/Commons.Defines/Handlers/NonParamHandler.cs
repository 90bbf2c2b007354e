/*
 * Declares two void callback delegates, one with no parameters and one taking an object.
 */
namespace Communication.Commons.Defines.Handlers
{
    public delegate void NonParamHandler();
    public delegate void WithParamHandler(object param);
}
