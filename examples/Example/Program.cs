// Runs one query of the library's domain contexts and prints what it loads.
// Usage: Example <QueryMethod> [argument...], e.g. Example GetSalesByCategoryQuery Beverages 1997
namespace Example
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using Examples.Web.NorthwindModel;
    using Examples.Web.Services;

    public static class Program
    {
        public static int Main(string[] args)
        {
            // Gathers the public methods, inherited ones included, of both contexts whose names
            // end in Query; these are the commands the program accepts and lists in its usage
            // text.
            MethodInfo[] queryMethods = typeof(SalesContext).GetMethods().Concat(typeof(NorthwindDomainRIAContext).GetMethods())
                .Where(method => method.Name.EndsWith("Query", StringComparison.Ordinal))
                .ToArray();
            // Names match exactly and case-sensitively; among overloads of one name, only the
            // first found is used.
            MethodInfo queryMethod = args.Length == 0 ? null : queryMethods.FirstOrDefault(method => method.Name == args[0]);
            // Everything after the method name is its arguments; null here means they could not be
            // made to fit the method's parameters.
            object[] arguments = queryMethod == null ? null : ConvertArguments(queryMethod.GetParameters(), args.Skip(1).ToArray());
            // Reached with no arguments, an unknown method name, or arguments of the wrong count
            // or format; each of these gives exit code 2.
            if (arguments == null)
            {
                Console.Error.WriteLine("Usage: Example <QueryMethod> [argument...]");
                Console.Error.WriteLine("Query methods: " + string.Join(", ", queryMethods
                    .Select(method => method.Name + "(" + string.Join(", ", method.GetParameters().Select(p => p.Name)) + ")")));
                return 2;
            }
            DomainContext context = (DomainContext)Activator.CreateInstance(queryMethod.DeclaringType);
            object query = queryMethod.Invoke(context, arguments);
            // The query method returns a generic query whose one type argument is the entity type;
            // for example, EntityQuery<Product> gives Product.
            Type entityType = queryMethod.ReturnType.GetGenericArguments()[0];
            // Load is generic, so it is closed over the entity type found at run time and then
            // invoked by reflection.
            object operation = typeof(DomainContext).GetMethod("Load").MakeGenericMethod(entityType).Invoke(context, new[] { query });
            // A failed load is reported through the operation's Error rather than thrown, and it
            // gives exit code 1.
            Exception error = (Exception)operation.GetType().GetProperty("Error").GetValue(operation, null);
            if (error != null)
            {
                Console.Error.WriteLine("Load failed: " + error.Message);
                return 1;
            }
            PropertyInfo[] members = entityType.GetProperties().Where(p => p.IsDefined(typeof(DataMemberAttribute), true)).ToArray();
            foreach (object entity in (IEnumerable)operation.GetType().GetProperty("Entities").GetValue(operation, null))
            {
                Console.WriteLine(string.Join(" ", members.Select(member => member.Name + "=" + Format(member.GetValue(entity, null)))));
            }
            return 0;
        }

        /// <summary>The arguments converted to the parameters' types; null when they don't fit.</summary>
        private static object[] ConvertArguments(ParameterInfo[] parameters, string[] texts)
        {
            try
            {
                // Converts the texts by position with the invariant culture: for an int parameter,
                // "1997" gives 1997, while "abc" throws a FormatException that is caught below.
                return parameters.Length != texts.Length ? null : parameters
                    .Select((parameter, i) => Convert.ChangeType(texts[i], parameter.ParameterType, CultureInfo.InvariantCulture))
                    .ToArray();
            }
            catch (Exception error) when (error is FormatException || error is OverflowException)
            {
                return null;
            }
        }

        private static string Format(object value)
        {
            if (value is DateTime)
            {
                // Dates print as the day only, so any time of day is dropped.
                return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            byte[] bytes = value as byte[];
            // Byte arrays print as Base64, and a null value prints as an empty string.
            return bytes != null ? Convert.ToBase64String(bytes) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
