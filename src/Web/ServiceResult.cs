namespace CyreNia.Web
{
    /// <summary>
    /// A reply of the backend: its body, and its HTTP status by name ("OK", "Unauthorized",
    /// "InternalServerError"...). Result is the default of T when the reply has no body of this
    /// shape; some callers read it as Data.
    /// </summary>
    public class ServiceResult<T>
    {
        public T Result { get; set; }

        public T Data
        {
            get { return Result; }
        }

        public string StatusCode { get; set; }
    }
}
