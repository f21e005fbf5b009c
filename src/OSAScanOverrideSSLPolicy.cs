/*
 * Acts as a certificate policy for web requests that accepts a server certificate only when no
 * certificate problem is reported.
 */
using System.Web;
using System.Net;
using System.Security.Cryptography.X509Certificates;
public class OSAScanOverrideSSLPolicy : ICertificatePolicy
{
    public OSAScanOverrideSSLPolicy() { }
    public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
    {
        return certificateProblem == 0;
    }
}
