using NUnit.Framework;

[TestFixture]
public class OSAScanOverrideSSLPolicyTests
{
    [Test]
    public void OnlyACertificateWithoutProblemsIsAccepted()
    {
        var policy = new OSAScanOverrideSSLPolicy();
        Assert.IsTrue(policy.CheckValidationResult(null, null, null, 0));
        // CERT_E_EXPIRED
        Assert.IsFalse(policy.CheckValidationResult(null, null, null, unchecked((int)0x800B0101)));
    }
}
