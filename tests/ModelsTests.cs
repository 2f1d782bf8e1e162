using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;
using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>J0 across every model class that maps a table: add, query by condition, load by ID, update, count, delete.</summary>
    public class ModelsTests : IClassFixture<Database>
    {
        // Model classes of src/ that are not tested here, and why.
        static readonly Dictionary<Type, string> LeftOut = new()
        {
            [typeof(Setup)] = "maps no table",
        };
        // Models whose Query(condition) (case 99) does not read every row of their table by ID, and why.
        static readonly Dictionary<Type, string> QueryLeftOut = new()
        {
            [typeof(Erp_purch_d)] = "v_purch_d joins the line's order",
            [typeof(WmsOutPickPort)] = "v_stockOutBatchPickDetail joins the pick request",
            [typeof(WmsStock)] = "v_stockGoods joins the location",
        };

        public static IEnumerable<object[]> Models()
        {
            var types = typeof(WmsGoods).Assembly.GetExportedTypes()
                .Where(t => !t.IsAbstract && typeof(BaseModel).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null).ToList();
            // the most derived class of each model: X rather than X_base
            return types.Where(t => !LeftOut.ContainsKey(t) && !types.Any(s => s.BaseType == t))
                .OrderBy(t => t.Name).Select(t => new object[] { t });
        }

        [Theory, MemberData(nameof(Models))]
        public void Model_is_added_loaded_updated_counted_and_deleted(Type type)
        {
            var columns = Columns(type);
            var model = (BaseModel)Activator.CreateInstance(type);
            Fill(model, columns, 1);
            int before = model.QueryCount();
            int id = model.Add();
            Assert.True(id > 0);
            Assert.Equal(before + 1, model.QueryCount());
            if (!QueryLeftOut.ContainsKey(type))
            {
                var found = model.Query(" and ID = " + id);
                Assert.Equal(id, Convert.ToInt32(Assert.Single(found.Tables[0].Rows.Cast<DataRow>())["ID"]));
                Assert.Equal(1, Convert.ToInt32(found.Tables[1].Rows[0][0]));
            }

            var loaded = Load(type, id);
            Same(model, loaded, columns);
            Fill(loaded, columns, 2);
            loaded.Update();
            Same(loaded, Load(type, id), columns);

            Assert.Equal(1, loaded.Delete());
            Assert.Equal(before, model.QueryCount());
        }

        // the public settable fields of the model's own table class (the one right under BaseModel)
        static PropertyInfo[] Columns(Type type)
        {
            while (type.BaseType != typeof(BaseModel)) type = type.BaseType;
            string[] stamps = { "createtime", "create_time", "lastmodified" };
            Type[] kinds = { typeof(string), typeof(int), typeof(decimal), typeof(bool) };
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanWrite && p.SetMethod.IsPublic && kinds.Contains(p.PropertyType) && !stamps.Contains(p.Name.ToLower()))
                .ToArray();
        }

        // distinct values per field and round; text is date-shaped so it fits text and datetime columns alike
        static void Fill(BaseModel model, PropertyInfo[] columns, int round)
        {
            for (int i = 0; i < columns.Length; i++)
            {
                Type t = columns[i].PropertyType;
                object value = t == typeof(string) ? $"202{round}-0{round}-{i % 28 + 1:00}"
                    : t == typeof(int) ? round * 100 + i
                    : t == typeof(decimal) ? round * 100 + i + 0.25m
                    : (object)(round == 1);
                columns[i].SetValue(model, value);
            }
        }

        static BaseModel Load(Type type, int id)
        {
            var model = (BaseModel)Activator.CreateInstance(type);
            model.ID = id;
            model.getModel();
            return model;
        }

        static void Same(BaseModel expected, BaseModel actual, PropertyInfo[] columns)
        {
            var wrong = columns.Where(p =>
            {
                object e = p.GetValue(expected), a = p.GetValue(actual);
                return !Equals(e, a) && !(e is string s && a is string r && DateTime.TryParse(r, out var d) && d == DateTime.Parse(s));
            }).Select(p => $"{p.Name}: {p.GetValue(expected)} -> {p.GetValue(actual)}");
            Assert.Empty(wrong);
        }
    }
}
