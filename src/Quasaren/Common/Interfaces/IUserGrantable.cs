/*
 * Grantable item for user rights: description, grant category, assembly and reflection names, and
 * GetGrant, which answers for a reflection name.
 */
using Quasaren.Common.Enums;
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IUserGrantable
    {
        String GrantDescription { get; set; }

        grantsType GrantCategory { get; }

        Boolean GetGrant(String reflectionName);

        String AssemblyName { get; }

        String ReflectionName { get; }
    }
}
