// Stand-in for the Serialize.Linq library (not served here), written for Aire: only what BasesDatos calls to send an
// expression filter to the online server as text, and what the server (API31907) calls to read it back.
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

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
    /// Writes an expression tree as JSON, node by node (node type, result type and the node's parts), and rebuilds it.
    /// Only the nodes the ecoinvent filters build: lambda, parameter, member access, constant, call of a non-generic
    /// method, convert, not, and the binary nodes (comparisons, multiply, divide, AndAlso, OrElse).
    /// </summary>
    public class ExpressionSerializer(ITextSerializer serializer, FactorySettings settings)
    {
        public string SerializeText(Expression expression) => serializer.Serialize(Escribir(expression));

        /// <summary>
        /// Rebuilds an expression written with full type names; types are found among the loaded assemblies.
        /// </summary>
        public Expression DeserializeText(string texto) => Leer(JsonNode.Parse(texto)!, []);

        private string Nombre(Type tipo) => settings.UseRelaxedTypeNames ? tipo.Name : tipo.FullName ?? tipo.Name;

        private JsonObject Escribir(Expression e)
        {
            // A value the lambda captures (a closure field, a static member) cannot travel: it goes as a constant.
            if (Valor(e, out object? valor)) e = Expression.Constant(valor, e.Type);
            JsonObject nodo = new() { ["NodeType"] = e.NodeType.ToString(), ["Type"] = Nombre(e.Type) };
            switch (e)
            {
                case LambdaExpression l:
                    nodo["Parameters"] = new JsonArray([.. l.Parameters.Select(Escribir)]);
                    nodo["Body"] = Escribir(l.Body);
                    break;
                case ParameterExpression p:
                    nodo["Name"] = p.Name;
                    break;
                case MemberExpression m:
                    nodo["Member"] = m.Member.Name;
                    nodo["Expression"] = Escribir(m.Expression!);
                    break;
                case ConstantExpression c:
                    nodo["Value"] = System.Text.Json.JsonSerializer.SerializeToNode(c.Value, c.Type);
                    break;
                case MethodCallExpression mc:
                    nodo["DeclaringType"] = Nombre(mc.Method.DeclaringType!);
                    nodo["Method"] = mc.Method.Name;
                    nodo["ParameterTypes"] = new JsonArray([.. mc.Method.GetParameters().Select(x => JsonValue.Create(Nombre(x.ParameterType)))]);
                    if (mc.Object != null) nodo["Object"] = Escribir(mc.Object);
                    nodo["Arguments"] = new JsonArray([.. mc.Arguments.Select(Escribir)]);
                    break;
                case UnaryExpression u:
                    nodo["Operand"] = Escribir(u.Operand);
                    break;
                case BinaryExpression b:
                    nodo["Left"] = Escribir(b.Left);
                    nodo["Right"] = Escribir(b.Right);
                    break;
                default:
                    throw new NotSupportedException(e.NodeType.ToString());
            }
            return nodo;
        }

        /// <summary>
        /// A constant, or a member read with no parameter below it: its value.
        /// </summary>
        private static bool Valor(Expression? e, out object? valor)
        {
            valor = null;
            switch (e)
            {
                case ConstantExpression c:
                    valor = c.Value;
                    return true;
                case MemberExpression m when m.Expression == null || Valor(m.Expression, out valor):
                    valor = m.Member is FieldInfo f ? f.GetValue(valor) : ((PropertyInfo)m.Member).GetValue(valor);
                    return true;
            }
            return false;
        }

        private static Type Tipo(JsonNode? nombre)
        {
            string n = (string)nombre!;
            return Type.GetType(n) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n)).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException(n);
        }

        private static Expression Leer(JsonNode n, List<ParameterExpression> parametros)
        {
            Type tipo = Tipo(n["Type"]);
            Expression Parte(string nombre) => Leer(n[nombre]!, parametros);
            switch (Enum.Parse<ExpressionType>((string)n["NodeType"]!))
            {
                case ExpressionType.Lambda:
                    List<ParameterExpression> ps = [.. n["Parameters"]!.AsArray().Select(p => Expression.Parameter(Tipo(p!["Type"]), (string?)p["Name"]))];
                    return Expression.Lambda(tipo, Leer(n["Body"]!, [.. ps, .. parametros]), ps);
                case ExpressionType.Parameter:
                    return parametros.First(p => p.Name == (string?)n["Name"] && p.Type == tipo);
                case ExpressionType.MemberAccess:
                    return Expression.PropertyOrField(Parte("Expression"), (string)n["Member"]!);
                case ExpressionType.Constant:
                    return Expression.Constant(n["Value"].Deserialize(tipo), tipo);
                case ExpressionType.Call:
                    MethodInfo metodo = Tipo(n["DeclaringType"]).GetMethod((string)n["Method"]!, [.. n["ParameterTypes"]!.AsArray().Select(Tipo)])
                        ?? throw new MissingMethodException((string)n["DeclaringType"]!, (string)n["Method"]!);
                    return Expression.Call(n["Object"] == null ? null : Parte("Object"), metodo, n["Arguments"]!.AsArray().Select(a => Leer(a!, parametros)));
                case ExpressionType.Convert:
                    return Expression.Convert(Parte("Operand"), tipo);
                case ExpressionType.Not:
                    return Expression.Not(Parte("Operand"));
                case var binario:
                    return Expression.MakeBinary(binario, Parte("Left"), Parte("Right"));
            }
        }
    }
}
