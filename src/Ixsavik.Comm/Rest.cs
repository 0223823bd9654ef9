/*
 * Wraps a RestSharp client with optional authentication and a bounded retry loop for sending
 * requests synchronously or asynchronously. A subclass must call CreateClient first, which builds
 * the shared client and the body-normalising hook used by the typed calls. Each Execute method
 * authenticates the request and sends it. If the authenticator asks for it, the method
 * re-authenticates and resends once. Any error goes to HandleException, which either allows
 * another attempt or rethrows.
 */
using System;
using System.Threading.Tasks;
using RestSharp;

namespace Ixsavik.Comm
{



  // Base is a simple object that handles requests to a backend
  public class RestBase
  {
    /// <summary>
    /// Null until CreateClient runs, so every Execute method depends on that call having happened.
    /// </summary>
    protected RestClient _client { get; private set; }
    /// <summary>
    /// When null, requests are sent with no authentication, token refresh or resend.
    /// </summary>
    public IRestAuthenticator Authenticator { get; set; }
    /// <summary>
    /// Built in CreateClient and attached only by the typed methods, so the untyped calls receive
    /// the body untouched.
    /// </summary>
    private Action<IRestResponse> _jsonifyResponse;
    /// <summary>
    /// Caps receive-failure attempts per call, counting the first send.
    /// </summary>
    private const int MAX_ATTEMPTS = 3;

    public RestBase() { }

    protected void CreateClient(string baseUrl)
    {
      _client = new RestClient(baseUrl);
      // Makes sure the deserializer sees JSON. Any body that does not start with an object or
      // array becomes an empty object. For example, "OK" becomes "{}", while "  [1,2]" is kept as
      // it is.
      _jsonifyResponse = (resp) =>
      {
        if (string.IsNullOrWhiteSpace(resp.Content))
        {
          resp.Content = "{}";
          return;
        }
        // Trim cannot leave an empty string here, because whitespace-only content was already
        // replaced above, so index 0 is safe.
        switch (resp.Content.Trim()[0].ToString())
        {
          case "{":
          case "[":
            break;
          default:
            resp.Content = "{}";
            break;
        }
      };
    }

    /// <summary>
    /// Tokens are refreshed before authentication only when the caller passes refreshTokens.
    /// </summary>
    public virtual async Task<IRestResponse<T>> ExecuteAsync<T>(RestRequest request, bool refreshTokens = false)
    {
      if (Authenticator != null)
      {
        if (refreshTokens)
        {
          Authenticator.RefreshTokens();
        }
        Authenticator.Authenticate(request);
      }

      request.OnBeforeDeserialization = _jsonifyResponse;
      bool shouldRetry = true;
      IRestResponse<T> response = null;
      int attempts = 0;
      while (shouldRetry)
      {
        try
        {
          attempts++;
          response = await _client.ExecuteTaskAsync<T>(request);
          // The authenticator's resend happens inside the same attempt, so it does not use up one
          // of the retries.
          if (Authenticator != null && Authenticator.ResendRequest(response))
          {
            Authenticator.Authenticate(request);
            response = await _client.ExecuteTaskAsync<T>(request);
          }
          if (response.ErrorException != null)
          {
            // A receive failure on attempts 1 and 2 loops again. On attempt 3, 3 < 3 is false, so
            // the loop ends and the response that still carries the error is returned.
            shouldRetry = HandleException(response.ErrorException, attempts);
            if (shouldRetry) { continue; }
          }
          shouldRetry = false;
        }
        catch (Exception e)
        {
          // Thrown exceptions follow the same rule as ErrorException. Any exception that
          // HandleException does not rethrow ends with the last response held, which may still be
          // null.
          shouldRetry = HandleException(e, attempts);
        }
      }
      return response;
    }

    /// <summary>
    /// Unlike the typed overload, this one sets no deserialization hook.
    /// </summary>
    public virtual async Task<IRestResponse> ExecuteAsync(RestRequest request, bool refreshTokens = false)
    {
      if (Authenticator != null)
      {
        if (refreshTokens)
        {
          Authenticator.RefreshTokens();
        }
        Authenticator.Authenticate(request);
      }

      bool shouldRetry = true;
      IRestResponse response = null;
      int attempts = 0;
      while (shouldRetry)
      {
        try
        {
          attempts++;
          response = await _client.ExecuteTaskAsync(request);
          if (Authenticator != null && Authenticator.ResendRequest(response))
          {
            Authenticator.Authenticate(request);
            response = await _client.ExecuteTaskAsync(request);
          }
          if (response.ErrorException != null)
          {
            shouldRetry = HandleException(response.ErrorException, attempts);
            if (shouldRetry) { continue; }
          }
          shouldRetry = false;
        }
        catch (Exception e)
        {
          shouldRetry = HandleException(e, attempts);
        }
      }
      return response;
    }

    public virtual IRestResponse<T> ExecuteSync<T>(RestRequest request, bool refreshTokens = false) where T : new()
    {
      if (Authenticator != null)
      {
        if (refreshTokens)
        {
          Authenticator.RefreshTokens();
        }
        Authenticator.Authenticate(request);
      }

      request.OnBeforeDeserialization = _jsonifyResponse;
      bool shouldRetry = true;
      IRestResponse<T> response = null;
      int attempts = 0;
      while (shouldRetry)
      {
        try
        {
          attempts++;
          response = _client.Execute<T>(request);
          if (Authenticator != null && Authenticator.ResendRequest(response))
          {
            Authenticator.Authenticate(request);
            response = _client.Execute<T>(request);
          }
          if (response.ErrorException != null)
          {
            shouldRetry = HandleException(response.ErrorException, attempts);
            if (shouldRetry) { continue; }
          }
          shouldRetry = false;
        }
        catch (Exception e)
        {
          shouldRetry = HandleException(e, attempts);
        }
      }
      return response;
    }

    /// <summary>
    /// Has no token-refresh option. It only authenticates when an authenticator is set.
    /// </summary>
    public virtual IRestResponse ExecuteSync(RestRequest request)
    {
      if (Authenticator != null)
      {
        Authenticator.Authenticate(request);
      }

      bool shouldRetry = true;
      IRestResponse response = null;
      int attempts = 0;
      while (shouldRetry)
      {
        try
        {
          attempts++;
          response = _client.Execute(request);
          if (Authenticator != null && Authenticator.ResendRequest(response))
          {
            Authenticator.Authenticate(request);
            response = _client.Execute(request);
          }
          if (response.ErrorException != null)
          {
            shouldRetry = HandleException(response.ErrorException, attempts);
            if (shouldRetry) { continue; }
          }
          shouldRetry = false;
        }
        catch (Exception e)
        {
          shouldRetry = HandleException(e, attempts);
        }
      }
      return response;
    }

    /// <summary>
    /// Returns true only for a WebException with status ReceiveFailure when fewer than MAX_ATTEMPTS
    /// attempts have been made.
    /// </summary>
    private bool HandleException(Exception e, int numberOfAttempts)
    {
      var wex = e as System.Net.WebException;
      if (wex != null)
      {
        if (wex.Status == System.Net.WebExceptionStatus.ReceiveFailure)
        {
          System.Console.WriteLine("ReceiveFailure, retrying");
          return numberOfAttempts < MAX_ATTEMPTS;
        }
      };
      // Any error other than a receive failure is rethrown with its own stack trace, so the caller
      // sees it and no retry happens.
      System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();
      return false;
    }

  }

  public interface IRestAuthenticator
  {
    /// <summary>
    /// A true result makes the caller re-authenticate and resend exactly once within that attempt.
    /// </summary>
    bool ResendRequest(IRestResponse response);
    void Authenticate(RestSharp.RestRequest request);
    /// <summary>
    /// Called only when a caller passes refreshTokens, and always before Authenticate.
    /// </summary>
    void RefreshTokens();
  }
}
