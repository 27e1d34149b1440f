// Stand-in for the warehouse backend: its state, kept in memory and seeded from seed.json, and
// the calls that WindowsPack makes on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public class User
    {
        public Guid Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string No { get; set; }
        public int TenantId { get; set; }
    }

    public class Tenant
    {
        public int TenantId { get; set; }
        public string Name { get; set; }
    }

    public class Order
    {
        public Guid Id { get; set; }
        public string No { get; set; }
        /// <summary>The user the order waits for.</summary>
        public string User { get; set; }
        public int TenantId { get; set; }
        /// <summary>picking, waiting (to be packed) or packed.</summary>
        public string State { get; set; }
        public int ShippingType { get; set; }
        public bool WithBaishi { get; set; }
        public bool WithShentong { get; set; }
        public int PackageCount { get; set; }
        public int? PrintTemplate { get; set; }
        public string PackUser { get; set; }
        /// <summary>The other PickInfo fields, Items among them.</summary>
        public JObject Info { get; set; }
        public List<JObject> Packages { get; set; }
    }

    public class Store
    {
        static readonly Dictionary<string, string> States = new Dictionary<string, string>
        {
            { "picking", "拣货中" }, { "waiting", "待打包" }, { "packed", "已打包" }
        };
        static readonly string[] ShippingTypes = { "", "客户自提", "本企业物流", "第三方物流", "第三方快递" };

        public int BaiShiAvailableCount { get; set; }
        public List<User> Users { get; set; }
        public List<Tenant> Tenants { get; set; }
        /// <summary>Fields every order shares, such as the sender.</summary>
        public JObject Common { get; set; }
        public List<Order> Orders { get; set; }
        /// <summary>Where the server listens; the cover image URLs point there.</summary>
        public string BaseAddress { get; set; }

        readonly Dictionary<string, User> tokens = new Dictionary<string, User>();
        readonly Random random = new Random();
        int mailSequence;

        public static Store Load(string path)
        {
            var store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
            foreach (var user in store.Users)
            {
                user.Id = Guid.NewGuid();
            }
            foreach (var order in store.Orders)
            {
                order.Id = Guid.NewGuid();
                foreach (JObject item in order.Info["Items"])
                {
                    item["Id"] = Guid.NewGuid();
                }
                if (order.State == "packed")
                {
                    order.PackUser = store.Users.First(u => u.UserName == order.User).Name;
                    store.MakePackages(order, order.ShippingType != 4 ? null : order.WithBaishi ? "百世" : order.WithShentong ? "申通" : null, order.PackageCount);
                }
            }
            return store;
        }

        public User UserOf(string token)
        {
            User user;
            return tokens.TryGetValue(token, out user) ? user : null;
        }

        public JToken Login(JObject data)
        {
            var user = Users.FirstOrDefault(u => u.UserName == (string)Value(data, "UserName") && u.Password == (string)Value(data, "Password"));
            if (user == null)
            {
                throw new ApiException("用户名或密码错误");
            }
            var bytes = new byte[24];
            random.NextBytes(bytes);
            var token = Convert.ToBase64String(bytes);
            tokens[token] = user;
            return new JObject { ["Token"] = token };
        }

        public JToken Call(string name, JObject data, User user)
        {
            switch (name)
            {
                case "GetUserInfo":
                    return JObject.FromObject(new { user.Id, user.No, user.Name, user.TenantId });
                case "GetLoginTenant":
                    return JObject.FromObject(Tenants.First(t => t.TenantId == user.TenantId));
                case "SearchStockPickList":
                    return Search(data, user);
                case "GetStockPickDetail":
                    return Detail(Find(data, "Id"));
                case "ModifyStockPickPackageCount":
                    {
                        var order = Find(data, "Id");
                        var count = (int)Value(data, "PackageCount");
                        if (count < 1) throw new ApiException("包裹数必须大于0");
                        order.PackageCount = count;
                        return null;
                    }
                case "ModifyStockPickShippingType":
                    {
                        var type = (int)Value(data, "type");
                        var orders = Value(data, "pickIds").Select(id => Orders.FirstOrDefault(o => o.Id == (Guid)id)).ToList();
                        if (type < 1 || type > 4 || orders.Any(o => o == null || o.State != "waiting")) throw new ApiException("不能修改送货方式");
                        orders.ForEach(o => o.ShippingType = type);
                        return null;
                    }
                case "BackPickingStockPick":
                    {
                        var order = Find(data, "Id");
                        if (order.State != "waiting") throw new ApiException("该单据不能退回拣货");
                        order.State = "picking";
                        return null;
                    }
                case "PackStockPick":
                    return Pack(data, user);
                case "GetBaiShiAvailableCount":
                    return BaiShiAvailableCount;
                case "PasswordModify":
                    if ((string)Value(data, "OldPassword") != user.Password) throw new ApiException("原密码不正确");
                    user.Password = (string)Value(data, "NewPassword");
                    return null;
                default:
                    throw new ApiException("未知接口:" + name, 404);
            }
        }

        /// <summary>
        /// With OnlyMyTask the user's orders waiting to be packed, otherwise the ones the user packed.
        /// </summary>
        JToken Search(JObject data, User user)
        {
            var mine = (bool?)Value(data, "OnlyMyTask") ?? false;
            var search = (string)Value(data, "Search");
            var no = (string)Value(data, "No");
            var found = Orders.Where(o => mine ? o.State == "waiting" && o.User == user.UserName : o.State == "packed" && o.PackUser == user.Name);
            if (!string.IsNullOrEmpty(search))
            {
                found = found.Where(o => o.No.Contains(search)
                    || new[] { "SourceName", "ClientName", "CreationTimeDisplay", "WantDateDisplay" }.Any(f => ((string)o.Info[f] ?? "").Contains(search)));
            }
            if (!string.IsNullOrEmpty(no))
            {
                found = found.Where(o => o.No == no);
            }
            var list = found.ToList();
            var skip = (int?)Value(data, "SkipCount") ?? 0;
            var take = (int?)Value(data, "TakeCount") ?? list.Count;
            return new JObject
            {
                ["TotalCount"] = list.Count,
                ["Items"] = new JArray(list.Skip(skip).Take(take).Select(o => JObject.FromObject(new
                {
                    o.Id,
                    o.No,
                    StateDisplay = States[o.State],
                    SourceName = (string)o.Info["SourceName"],
                    PickUserDisplay = (string)Common["PickUserDisplay"],
                    PackUserDisplay = o.PackUser,
                    o.PackageCount,
                    o.WithBaishi,
                    o.WithShentong
                })))
            };
        }

        JToken Detail(Order order)
        {
            var info = (JObject)Common.DeepClone();
            info.Merge(order.Info.DeepClone());
            info["Id"] = order.Id;
            info["No"] = order.No;
            info["StateDisplay"] = States[order.State];
            info["PackUserDisplay"] = order.PackUser;
            info["PackageCount"] = order.PackageCount;
            info["ShippingType"] = order.ShippingType;
            info["ShippingTypeDisplay"] = ShippingTypes[order.ShippingType];
            info["WithBaishi"] = order.WithBaishi;
            info["WithShentong"] = order.WithShentong;
            info["CanComplete"] = order.State == "waiting";
            info["CanBack"] = order.State == "waiting";
            info["CanModifyPackage"] = order.State != "picking";
            info["CanPrintMianDan"] = order.State == "packed";
            info["TenantId"] = order.TenantId;
            info["PrintTemplate"] = order.PrintTemplate;
            foreach (JObject item in info["Items"])
            {
                item["PickId"] = order.Id;
                var image = (string)item["ProductCoverImage"];
                if (image != null && image.StartsWith("/")) item["ProductCoverImage"] = BaseAddress + image;
            }
            info["PrintItems"] = info["Items"].DeepClone();
            info["Packages"] = new JArray(order.Packages ?? new List<JObject>());
            return info;
        }

        JToken Pack(JObject data, User user)
        {
            var order = Find(data, "Id");
            if (order.State != "waiting") throw new ApiException("该单据不能完成打包");
            var count = (int)Value(data, "packageCount");
            if (count < 1) throw new ApiException("包裹数必须大于0");
            string carrier = null;
            if (order.ShippingType == 4)
            {
                // The packer chooses when both carriers are offered.
                carrier = order.WithBaishi && order.WithShentong ? (string)Value(data, "expressName")
                    : order.WithBaishi ? "百世" : order.WithShentong ? "申通" : null;
                if (order.WithBaishi && order.WithShentong && carrier != "百世" && carrier != "申通") throw new ApiException("请选择快递");
            }
            MakePackages(order, carrier, count);
            order.State = "packed";
            order.PackUser = user.Name;
            order.PackageCount = count;
            return Detail(order);
        }

        /// <summary>
        /// One parcel a package with a new waybill number; each 百世 number is taken from the count left.
        /// </summary>
        void MakePackages(Order order, string carrier, int count)
        {
            if (carrier == "百世" && BaiShiAvailableCount < count) throw new ApiException("百世面单余量不足");
            order.WithBaishi = carrier == "百世";
            order.WithShentong = carrier == "申通";
            order.Packages = new List<JObject>();
            if (carrier == null) return;
            var city = ((string)order.Info["ReceiveCity"]).TrimEnd('市');
            var district = (string)order.Info["ReceiveDistrict"];
            for (int i = 1; i <= count; i++)
            {
                var dict = carrier == "百世"
                    ? new JObject { ["markDestination"] = city + " " + district, ["sortingCode"] = (100 + mailSequence % 900) + "-" + district.Substring(0, 1), ["pkgCode"] = city + "转运中心" }
                    : new JObject { ["bigchar"] = city + " " + district, ["packageName"] = city + "中转包" };
                if (carrier == "百世") BaiShiAvailableCount--;
                var mailNo = (carrier == "百世" ? "55" : "77") + (1000000000 + ++mailSequence);
                order.Packages.Add(new JObject
                {
                    ["Id"] = Guid.NewGuid(),
                    ["PickId"] = order.Id,
                    ["Type"] = order.ShippingType,
                    ["SourceId"] = order.Id,
                    ["PackageNumber"] = i,
                    ["MailNo"] = mailNo,
                    ["MailJsonText"] = dict.ToString(Formatting.None),
                    ["MailDict"] = dict
                });
            }
        }

        Order Find(JObject data, string name)
        {
            var id = (Guid?)Value(data, name);
            var order = Orders.FirstOrDefault(o => o.Id == id);
            if (order == null) throw new ApiException("单据不存在");
            return order;
        }

        static JToken Value(JObject data, string name)
        {
            return data.GetValue(name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
