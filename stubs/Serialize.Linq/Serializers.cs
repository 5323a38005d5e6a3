// Stand-in for the Serialize.Linq library (not served here), written for Aire: only what 016 calls to send an
// expression filter to the online server as text.
using System.Linq.Expressions;
using System.Text.Json;

namespace Serialize.Linq.Factories
{
    public class FactorySettings
    {
        /// <summary>
        /// With relaxed names, types are written by name only; otherwise by full name.
        /// </summary>
        public bool UseRelaxedTypeNames { get; set; }
    }
}

namespace Serialize.Linq.Serializers
{
    using Serialize.Linq.Factories;

    public interface ITextSerializer
    {
        string Serialize(object valor);
    }

    public class JsonSerializer : ITextSerializer
    {
        public string Serialize(object valor) => System.Text.Json.JsonSerializer.Serialize(valor);
    }

    /// <summary>
    /// Writes an expression tree as text: its node type, its result type and its C# form.
    /// </summary>
    public class ExpressionSerializer(ITextSerializer serializer, FactorySettings settings)
    {
        public string SerializeText(Expression expression)
        {
            return serializer.Serialize(new Dictionary<string, string>
            {
                ["NodeType"] = expression.NodeType.ToString(),
                ["Type"] = settings.UseRelaxedTypeNames ? expression.Type.Name : expression.Type.FullName ?? expression.Type.Name,
                ["Expression"] = expression.ToString(),
            });
        }
    }
}
