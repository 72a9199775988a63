using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Serialization;

/// <summary>
/// How SaveLoad writes and reads the game's data: by public fields, as Unity serializes them (no
/// properties). An object read back is made blank and given its saved fields, so no constructor
/// runs: a unit's constructor would roll a new unit and count it.
/// </summary>
public class SaveContractResolver : DefaultContractResolver
{
    protected override List<MemberInfo> GetSerializableMembers(Type _type)
    {
        return _type.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>().ToList();
    }

    protected override JsonObjectContract CreateObjectContract(Type _type)
    {
        JsonObjectContract _contract = base.CreateObjectContract(_type);

        if (!_type.IsValueType)
        {
            _contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(_type);
        }

        return _contract;
    }
}
