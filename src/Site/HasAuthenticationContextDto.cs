/*
 * Contract for objects that hold a settable authentication context DTO.
 */
namespace Quanevio.Site
{
    public interface HasAuthenticationContextDto
    {
        AuthenticationContextDto Authentication { get; set; }
    }
}
