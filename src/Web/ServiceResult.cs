namespace CyreNia.Web
{
    /// <summary>
    /// A reply of the backend: its body, and its HTTP status by name ("OK", "Unauthorized",
    /// "InternalServerError"...). Result is null when the reply has no body of this shape.
    /// </summary>
    public class ServiceResult<T>
    {
        public T Result { get; set; }

        public string StatusCode { get; set; }
    }

    /// <summary>
    /// The same reply for the calls whose callers read the body as Data.
    /// </summary>
    public class ServiceResponse<T>
    {
        public T Data { get; set; }

        public string StatusCode { get; set; }
    }
}
