// Stand-in for the app's backend and CDN: a small working replacement on loopback.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LocalContent
{
    /// <summary>
    /// The service calls: identification/authentication (E3), statistics (E4), subscriptions and
    /// purchases (E19), push registration (E18), and the server's own state page.
    /// </summary>
    internal sealed partial class Router
    {
        private const string SubscriptionsFile = "subscriptions.json";
        private const int DefaultSubscriptionDays = 30;

        #region OService / ReportService: /o:8001/S3.svc/O/{method}

        private ContentServer.Reply ServiceCall()
        {
            var method = LastSegment.ToLowerInvariant();
            switch (method)
            {
                case "identification":
                    return Identification();
                case "authentication":
                    return Authentication();
                case "getsubsini":
                    return Subscriptions();
                case "getapurchases":
                    return AvailablePurchases();
                case "purchasedandroid":
                    return Purchased(true);
                case "purchased":
                    return Purchased(false);
                case "restoresubscription":
                    return RestoreSubscription();
                case "settoken":
                case "setdevicepushnotificationpreference":
                    return KnownDeviceCall();
                default:
                    return ContentServer.Reply.NotFound(string.Join("/", _segments));
            }
        }

        private ContentServer.Reply Identification()
        {
            var query = Query();
            var appId = Get(query, "appid");
            var deviceId = Get(query, "deviceid");
            if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(deviceId))
            {
                return Json(Result(false, "appid and deviceid are required"), ResultRequestNotValid);
            }

            _server.State.Identify(appId, deviceId, Get(query, "devicetype"), Get(query, "deviceos"), Get(query, "deviceosver"));
            return ContentServer.Reply.Json(Result(true, null));
        }

        /// <summary>
        /// The device's token (the same GUID on every call); a real login token once the device
        /// has identified itself.
        /// </summary>
        private ContentServer.Reply Authentication()
        {
            var query = Query();
            var appId = Get(query, "appid");
            var deviceId = Get(query, "deviceid");
            if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(deviceId))
            {
                return Json(Result(false, "appid and deviceid are required"), ResultRequestNotValid);
            }

            var device = _server.State.Authenticate(appId, deviceId, Get(query, "deviceosver"));
            var reply = Result(true, null);
            reply["Pmtoken"] = device.Token;
            reply["Pmexpdate"] = DataFolder.FormatDate(DateTime.UtcNow.AddDays(30));
            reply["IsRealLoginToken"] = device.Identified;
            return ContentServer.Reply.Json(reply);
        }

        private ContentServer.Reply KnownDeviceCall()
        {
            var values = Method == "POST" ? Form() : Query();
            var device = _server.State.FindByToken(Get(values, "pmtoken") ?? Get(Query(), "pmtoken"));
            return ContentServer.Reply.Json(device != null ? Result(true, null) : Result(false, "unknown pmtoken"));
        }

        private static ContentServer.Reply Json(JObject body, int result)
        {
            body["Result"] = result;
            return ContentServer.Reply.Json(body);
        }

        #endregion

        #region Subscriptions (E19)

        /// <summary>
        /// subscriptions.json: {"purchases":[{"id","name","type",["deviceType"],["days"]}],
        /// "subscribers":[{"deviceId" or "email","until"}]}; "deviceId":"*" means every device.
        /// </summary>
        private JObject SubscriptionData()
        {
            return _data.ReadJson(SubscriptionsFile, _baseUrl) as JObject ?? new JObject();
        }

        private ContentServer.Reply AvailablePurchases()
        {
            var device = _server.State.FindByToken(Get(Query(), "pmtoken"));
            if (device == null)
            {
                return ContentServer.Reply.Json(Result(false, "unknown pmtoken"));
            }

            var purchases = SubscriptionData()["purchases"] as JArray ?? new JArray();
            var reply = Result(true, null);
            reply["entries"] = purchases;
            return ContentServer.Reply.Json(reply);
        }

        /// <summary>
        /// The device's subscription: active until the latest "until" of a data-folder subscriber
        /// or a purchase made here that belongs to the device (by id, or by the e-mail it
        /// restored); subDate counts seconds from 2012-01-01 as the app reads it.
        /// </summary>
        private ContentServer.Reply Subscriptions()
        {
            var device = _server.State.FindByToken(Get(Query(), "pmtoken"));
            if (device == null)
            {
                return ContentServer.Reply.Json(Result(false, "unknown pmtoken"));
            }

            var until = ActiveUntil(device, null);
            var state = new JObject
            {
                ["1st"] = 0,
                ["countd"] = "0",
                ["countw"] = "0",
                ["countm"] = "0"
            };

            if (until != null)
            {
                state["subType"] = "SubscriptionPerDate";
                state["subDate"] = Math.Floor(DataFolder.SecondsSinceSubscriptionEpoch(until.Value));
            }
            else
            {
                state["subDate"] = 0;
            }

            var reply = Result(true, null);
            reply["entries"] = state;
            return ContentServer.Reply.Json(reply);
        }

        private DateTime? ActiveUntil(BackendState.Device device, string email)
        {
            var now = DateTime.UtcNow;
            DateTime? best = null;
            var emails = new[] { email, device != null ? device.RestoredEmail : null }.Where(e => !string.IsNullOrEmpty(e)).ToList();

            var subscribers = SubscriptionData()["subscribers"] as JArray ?? new JArray();
            foreach (var subscriber in subscribers.OfType<JObject>())
            {
                var subscriberDevice = (string)subscriber["deviceId"];
                var subscriberEmail = (string)subscriber["email"];
                var matches = (device != null && subscriberDevice != null && (subscriberDevice == "*" || subscriberDevice == device.DeviceId))
                    || (subscriberEmail != null && emails.Any(e => string.Equals(e, subscriberEmail, StringComparison.OrdinalIgnoreCase)));
                var until = DataFolder.ReadDate(subscriber, "until");
                if (matches && until != null && until > now && (best == null || until > best))
                {
                    best = until;
                }
            }

            foreach (var purchase in _server.State.Purchases)
            {
                var matches = (device != null && purchase.DeviceId == device.DeviceId)
                    || (purchase.Email != null && emails.Any(e => string.Equals(e, purchase.Email, StringComparison.OrdinalIgnoreCase)));
                if (matches && purchase.Until > now && (best == null || purchase.Until > best))
                {
                    best = purchase.Until;
                }
            }

            return best;
        }

        /// <summary>
        /// A receipt (Android: pmtoken, packageName, subscriptionId, token; iOS: pmtoken,
        /// purchasedid, receipt, email) for a product listed in subscriptions.json subscribes the
        /// device for that product's "days" (30 when absent), counted from its current end.
        /// </summary>
        private ContentServer.Reply Purchased(bool android)
        {
            var form = Form();
            var device = _server.State.FindByToken(Get(form, "pmtoken"));
            if (device == null)
            {
                return ContentServer.Reply.Json(Result(false, "unknown pmtoken"));
            }

            var productId = android ? Get(form, "subscriptionId") : Get(form, "purchasedid");
            var receipt = android ? Get(form, "token") : Get(form, "receipt");
            var purchases = SubscriptionData()["purchases"] as JArray ?? new JArray();
            var product = purchases.OfType<JObject>().FirstOrDefault(p => string.Equals((string)p["id"], productId, StringComparison.Ordinal));
            if (product == null)
            {
                return Json(Result(false, "unknown product " + productId), ResultRequestNotValid);
            }

            if (string.IsNullOrEmpty(receipt))
            {
                return Json(Result(false, "receipt is missing"), ResultRequestNotValid);
            }

            var days = product["days"] != null ? (int)product["days"] : DefaultSubscriptionDays;
            var start = ActiveUntil(device, null) ?? DateTime.UtcNow;
            _server.State.AddPurchase(new BackendState.Purchase
            {
                DeviceId = device.DeviceId,
                Email = android ? null : Get(form, "email"),
                ProductId = productId,
                Receipt = receipt,
                Until = start.AddDays(days)
            });
            return ContentServer.Reply.Json(Result(true, null));
        }

        /// <summary>
        /// Succeeds when the e-mail holds an active subscription (data-folder subscriber or a
        /// purchase made here); the device then shares it.
        /// </summary>
        private ContentServer.Reply RestoreSubscription()
        {
            var query = Query();
            var device = _server.State.FindByToken(Get(query, "pmtoken"));
            if (device == null)
            {
                return ContentServer.Reply.Json(Result(false, "unknown pmtoken"));
            }

            var email = Get(query, "email");
            if (string.IsNullOrEmpty(email) || ActiveUntil(null, email) == null)
            {
                return ContentServer.Reply.Json(Result(false, "no active subscription for " + email));
            }

            _server.State.SetRestoredEmail(device, email);
            return ContentServer.Reply.Json(Result(true, null));
        }

        #endregion

        #region Statistics (E4): /s:8000/s1.svc/S/stat?uid={appId}?{deviceId}&...&action=N

        private ContentServer.Reply Statistics()
        {
            if (!string.Equals(LastSegment, "stat", StringComparison.OrdinalIgnoreCase))
            {
                return ContentServer.Reply.NotFound(string.Join("/", _segments));
            }

            var query = Query();
            var uid = Get(query, "uid") ?? string.Empty;
            var separator = uid.IndexOf('?');
            int action;
            if (separator <= 0 || separator == uid.Length - 1 || !int.TryParse(Get(query, "action"), NumberStyles.Integer, CultureInfo.InvariantCulture, out action))
            {
                return ContentServer.Reply.Text(200, "false");
            }

            _server.State.AddPing(new BackendState.StatisticPing
            {
                AppId = uid.Substring(0, separator),
                DeviceId = uid.Substring(separator + 1),
                Action = action,
                DeviceType = Get(query, "dtype"),
                Os = Get(query, "os"),
                Time = DateTime.UtcNow
            });
            return ContentServer.Reply.Text(200, "true");
        }

        #endregion

        #region Push registration (E18): /pushfront/api/push/register/{appId}[/{regId}]

        private ContentServer.Reply PushRegistration()
        {
            // pushfront, api, push, register, appId[, regId]
            if (_segments.Count < 5 || !string.Equals(_segments[3], "register", StringComparison.OrdinalIgnoreCase))
            {
                return ContentServer.Reply.NotFound(string.Join("/", _segments));
            }

            var appId = _segments[4];
            var registrationId = _segments.Count > 5 ? _segments[5] : null;
            var query = Query();

            if (registrationId == null)
            {
                if (Method == "POST")
                {
                    var handle = Get(query, "handle");
                    if (string.IsNullOrEmpty(handle))
                    {
                        return ContentServer.Reply.Text(400, "handle is required");
                    }

                    var registration = _server.State.Register(appId, handle, string.Equals(Get(query, "isIpad"), "true", StringComparison.OrdinalIgnoreCase));
                    return ContentServer.Reply.Json(new JObject { ["RegistrationId"] = registration.RegistrationId });
                }

                if (Method == "GET")
                {
                    var list = _server.State.PushRegistrations.Where(r => r.AppId == appId);
                    return ContentServer.Reply.Json(JArray.FromObject(list));
                }

                return ContentServer.Reply.Text(405, "method not allowed");
            }

            if (Method == "PUT")
            {
                JObject dto;
                try
                {
                    dto = DataFolder.ParseJson(Body()) as JObject;
                }
                catch (JsonException)
                {
                    dto = null;
                }

                if (dto == null)
                {
                    return ContentServer.Reply.Text(400, "device registration expected");
                }

                var tags = dto["Tags"] as JArray;
                var updated = _server.State.UpdateRegistration(appId, registrationId, (string)dto["Platform"], (string)dto["Handle"],
                    tags != null ? tags.Select(t => (string)t).ToArray() : null, (string)dto["AdId"]);
                return updated ? ContentServer.Reply.Text(200, string.Empty) : ContentServer.Reply.Text(410, "registration id unknown or expired");
            }

            if (Method == "DELETE")
            {
                return _server.State.DeleteRegistration(appId, registrationId)
                    ? ContentServer.Reply.Text(200, string.Empty)
                    : ContentServer.Reply.NotFound("registration " + registrationId);
            }

            return ContentServer.Reply.Text(405, "method not allowed");
        }

        #endregion

        #region Server state

        /// <summary>
        /// /_server/state: what the service calls remembered, for tests and people.
        /// </summary>
        private ContentServer.Reply ServerState()
        {
            var state = _server.State;
            return ContentServer.Reply.Json(new JObject
            {
                ["requests"] = _server.RequestCount,
                ["devices"] = JArray.FromObject(state.Devices),
                ["statistics"] = JArray.FromObject(state.Pings),
                ["purchases"] = JArray.FromObject(state.Purchases),
                ["pushRegistrations"] = JArray.FromObject(state.PushRegistrations)
            });
        }

        #endregion
    }
}
