/*
 * Generic delegates returning TResult from zero to three arguments, contravariant inputs,
 * covariant result.
 */
namespace Common
{
    public delegate TResult Func<out TResult>();
    public delegate TResult Func<in T, out TResult>(T arg);
    public delegate TResult Func<in T, in T1, out TResult>(T arg, T1 arg1);
    public delegate TResult Func<in T, in T1, in T2, out TResult>(T arg, T1 arg1, T2 arg2);
}
