// Stand-in for the native library cyviLin-9_5_0: Rest's auth providers (SetAuthAws, SetAuthAzureStorage,
// SetAuthAzureSas, SetAuthOAuth1, SetAuthOAuth2, SetAuthGoogle, SetAuthAzureAD): just before each
// request is sent, the provider set last adds the header or query parameters it computes.
using System.Net.Http.Headers;

namespace Native.Classes;

public partial class Rest : NObj
{
    NObj authProvider;
    bool oauth1InQuery;

    bool UseProvider(NObj provider)
    {
        authProvider = provider;
        return true;
    }

    public bool SetAuthAws(AuthAws authProvider) => UseProvider(authProvider);
    public bool SetAuthAzureStorage(AuthAzureStorage authProvider) => UseProvider(authProvider);
    public bool SetAuthAzureSas(AuthAzureSAS authProvider) => UseProvider(authProvider);
    public bool SetAuthOAuth2(OAuth2 authProvider) => UseProvider(authProvider);
    public bool SetAuthGoogle(AuthGoogle authProvider) => UseProvider(authProvider);
    public bool SetAuthAzureAD(AuthAzureAD authProvider) => UseProvider(authProvider);

    public bool SetAuthOAuth1(OAuth1 authProvider, bool useQueryParams)
    {
        oauth1InQuery = useQueryParams;
        return UseProvider(authProvider);
    }

    partial void SignRequest(HttpRequestMessage request, byte[] body)
    {
        switch (authProvider)
        {
            case AuthAws aws:
                // The native AuthAws also signs with Signature Version 2; here other versions
                // throw, and Send calls this outside its try, so the exception escapes SendReq...
                // instead of giving false.
                if (aws.SignatureVersion != 4) throw new NotSupportedException("only AWS Signature Version 4 is supported");
                SigV4.Sign(request, body, aws.AccessKey, aws.SecretKey, aws.Region, aws.ServiceName, aws.PrecomputedSha256);
                break;
            case AuthAzureStorage azure:
                azure.Sign(request, body);
                break;
            case AuthAzureSAS sas:
                request.Headers.Authorization = new AuthenticationHeaderValue("SharedAccessSignature", sas.GenerateToken() ?? throw new InvalidOperationException(sas.LastErrorText));
                break;
            case OAuth1 o1:
                Http.SignOAuth1(o1, request, body, oauth1InQuery);
                break;
            case OAuth2 o2:
                Bearer(request, o2.AccessToken);
                break;
            case AuthGoogle g:
                Bearer(request, g.AccessToken);
                break;
            case AuthAzureAD ad:
                Bearer(request, ad.AccessToken);
                break;
        }
    }

    static void Bearer(HttpRequestMessage request, string token)
    {
        // An empty token likewise throws out of the send.
        if (string.IsNullOrEmpty(token)) throw new InvalidOperationException("the auth provider has no access token yet");
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
    }
}
