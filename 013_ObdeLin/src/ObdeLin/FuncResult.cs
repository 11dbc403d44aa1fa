/*
 * Holds an optional value; new instances start empty, with Value defaulted.
 */
namespace ObdeLin
{
    public class FuncResult<T>
    {
        public FuncResult()
        {
            IsEmpty = true;
            Value = default(T);
        }
        public bool IsEmpty { get; set; }
        public T Value { get; set; }
    }
}
