namespace CyreNia.Signin.ForgotPassword
{
    /// <summary>
    /// The reply to a password reset: code "0" when the reset was sent.
    /// </summary>
    public class ForgetPassword
    {
        public string code { get; set; }
    }
}
