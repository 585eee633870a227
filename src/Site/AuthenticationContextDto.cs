/*
 * Authentication context contract that tracks initialised fields and exposes a string Type; its
 * ChildType attributes pair database, ldap, saml, jwt and noauth with concrete DTO types.
 */
using System;
using Quanevio.Common.Model;
using Quanevio.Serialisation;

namespace Quanevio.Site
{
    [ChildType(DtoType = typeof (DatabaseAuthenticationContextDto), StringValue = "database")]
    [ChildType(DtoType = typeof (LdapAuthenticationContextDto), StringValue = "ldap")]
    [ChildType(DtoType = typeof (SamlAuthenticationContextDto), StringValue = "saml")]
    [ChildType(DtoType = typeof (JwtAuthenticationContextDto), StringValue = "jwt")]
    [ChildType(DtoType = typeof (NoAuthAuthenticationContextDto), StringValue = "noauth")]
    public interface AuthenticationContextDto : HasInitialisedData
    {
        String Type { get; }
    }
}
