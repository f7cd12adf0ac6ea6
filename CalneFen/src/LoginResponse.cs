/*
 * Wraps a single LoginResult value as a login response.
 */
namespace CalneFen
{
  public  class LoginResponse
    {
        public LoginResult Result { get; set; }
    }
}
