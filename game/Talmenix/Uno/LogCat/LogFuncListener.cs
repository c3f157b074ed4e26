/*
 * Shape of a registered debug function: no arguments and no result.
 */
namespace Talmenix.Uno.LogCat
{
    public delegate void LogFuncListener();
}
