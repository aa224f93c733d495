// Stand-in for the TimeKeeper web server, which these machines don't have. It answers the
// agent's POST /Handler commands from seed.json and from what the agent sent (kept in memory),
// and keeps the /ws push channel. Tester hooks: POST /Push (user_no, message) pushes a message
// box, POST /Set ([user_no,] field=value...) changes a user's data (or the root's), GET /Data shows the state.
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;

// Every route shares one in-memory JSON tree, data, read once from seed.json beside the
// executable. /Handler, /Set and /Data touch it only inside lock (gate), so commands apply one at
// a time. /ws and /Push use the concurrent sockets map instead, which holds each open socket with
// the user_no it connected under. Handle answers in two passes: first the commands that need no
// known user, then a code 1 answer for an unknown user_no, then the user commands, and anything
// left gets an unknown-command answer. Answer percent-escapes every message before it goes out.
var app = WebApplication.CreateBuilder(args).Build();
app.UseWebSockets();

var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")))!.AsObject();
var gate = new object();
var sockets = new ConcurrentDictionary<WebSocket, string>();

JsonObject? FindUser(string? user_no) =>
    data["users"]!.AsArray().OfType<JsonObject>().FirstOrDefault(u => (string?)u["user_no"] == user_no);

JsonObject Answer(int code, string? message = null)
{
    var answer = new JsonObject { ["code"] = code };
    if (message != null) answer["message"] = Uri.EscapeDataString(message);
    return answer;
}

// 부서와 그 하위 부서 번호
IEnumerable<string> DeptTree(string dept_no) =>
    new[] { dept_no }.Concat(data["depts"]!.AsArray()
        .Where(d => d!["parent_dept_no"]!.ToString() == dept_no)
        .SelectMany(d => DeptTree(d!["dept_no"]!.ToString())));

JsonObject Handle(IFormCollection form)
{
    string cmd = form["cmd"].ToString();
    string? F(string name) => form.ContainsKey(name) ? form[name].ToString() : null;
    var company = data["company"]!;
    var user = FindUser(F("user_no"));

    switch (cmd)
    {
        case "GetCompanyByCompanID":
            if ((string?)company["company_id"] != F("company_id")) return Answer(1, "등록되지 않은 회사입니다.");
            return new JsonObject { ["code"] = 0, ["company_no"] = company["company_no"]!.DeepClone() };

        case "AgentLogin":
            user = data["users"]!.AsArray().OfType<JsonObject>().FirstOrDefault(u => (string?)u["user_id"] == F("user_id"));
            if (company["company_no"]!.ToString() != F("company_no") || user == null || (string?)user["password"] != F("password"))
                return Answer(1, "아이디 또는 비밀번호가 올바르지 않습니다.");
            return new JsonObject { ["code"] = 0, ["company_no"] = company["company_no"]!.DeepClone(), ["user_no"] = user["user_no"]!.DeepClone() };

        case "CheckAgentVersion":
            return new JsonObject { ["code"] = 0, ["agentVersion"] = data["agentVersion"]!.DeepClone() };

        case "GetDept":
            return new JsonObject
            {
                ["code"] = 0,
                ["items"] = new JsonArray(data["depts"]!.AsArray()
                    .Where(d => d!["parent_dept_no"]!.ToString() == F("parent_dept_no"))
                    .Select(d => (JsonNode)new JsonObject { ["dept_no"] = d!["dept_no"]!.ToString(), ["name"] = d["name"]!.DeepClone() }).ToArray())
            };

        case "GetChildDeptNo":
            return new JsonObject { ["code"] = 0, ["items"] = new JsonArray(DeptTree(F("dept_no") ?? "").Select(n => (JsonNode)JsonValue.Create(n)!).ToArray()) };

        case "GetUserWorkTime":
        {
            var day = DateTime.Parse(F("work_date")!);
            string flag = day.DayOfWeek.ToString().Substring(0, 3).ToLowerInvariant() + "_work_YN";
            var items = data["users"]!.AsArray().OfType<JsonObject>()
                .Where(u => u["dept_no"]!.ToString() == F("dept_no"))
                .Select(u => (JsonNode)new JsonObject
                {
                    ["computer_no"] = u["computer_no"]!.DeepClone(),
                    ["user_name"] = u["name"]!.DeepClone(),
                    ["MachineName"] = u["machine_name"]!.DeepClone(),
                    ["start_time"] = u["start_time"]!.DeepClone(),
                    ["end_time"] = u["end_time"]!.DeepClone(),
                    ["holidayYN"] = (string?)u[flag] == "N" ? "Y" : "N",
                    ["flexible_work_YN"] = u["flexible_work_YN"]!.DeepClone(),
                    ["work_and_over_time_day"] = u["work_seconds"]!["day"]!.DeepClone(),
                    ["work_and_over_time_week"] = u["work_seconds"]!["week"]!.DeepClone(),
                    ["work_and_over_time_month"] = u["work_seconds"]!["month"]!.DeepClone(),
                }).ToArray();
            return new JsonObject { ["code"] = 0, ["items"] = new JsonArray(items) };
        }
    }

    if (user == null) return Answer(1, "사용자를 찾을 수 없습니다.");

    switch (cmd)
    {
        case "AgentStatus":
        {
            user["last_status"] = new JsonObject
            {
                ["computer_no"] = F("computer_no"), ["type"] = F("type"), ["status"] = F("status"),
                ["agentVersion"] = F("agentVersion"), ["lastMoveDate"] = F("lastMoveDate"), ["wasEmpty"] = F("wasEmpty"),
            };
            var answer = (JsonObject)user.DeepClone();
            foreach (var key in new[] { "password", "machine_name", "work_seconds", "last_status", "meetings", "empties" }) answer.Remove(key);
            answer["code"] = 0;
            answer["company_no"] = company["company_no"]!.DeepClone();
            answer["work_date"] = DateTime.Today.ToString("yyyy-MM-ddT00:00:00");
            answer["currentTime"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            answer["work_time"] = user["work_seconds"]!["day"]!.DeepClone();
            answer["week_work_time"] = user["work_seconds"]!["week"]!.DeepClone();
            return answer;
        }

        case "GetUserWithPassword":
            return (string?)user["password"] == F("password") ? Answer(0) : Answer(1, "비밀번호가 틀립니다.");

        case "SetUserPassword":
            user["password"] = F("password");
            return Answer(0);

        case "SetMeetingYN":
            user["meetingYN"] = F("meetingYN");
            return Answer(0);

        case "SetMeeting":
        case "SetEmpty":
        {
            string list = cmd == "SetMeeting" ? "meetings" : "empties";
            if (user[list] == null) user[list] = new JsonArray();
            var row = new JsonObject();
            foreach (var field in form) row[field.Key] = field.Value.ToString();
            user[list]!.AsArray().Add(row);
            if (cmd == "SetMeeting") user["meetingYN"] = F("meetingYN");
            return Answer(0);
        }

        case "SetWorkTime":
            user["temp_use_count"] = int.Parse(F("temp_use_count")!);
            return Answer(0);

        case "SetUser":
            foreach (var key in new[] { "language_code_agent", "exclude_over_time_type", "exclude_over_time_YN" })
                if (F(key) != null) user[key] = F(key);
            return Answer(0);

        case "SetExcludePregnantStatus":
            user["pregnant_status"] = F("status");
            return Answer(0);

        case "SetExcludeMinorStatus":
            user["minor_status"] = F("status");
            return Answer(0);

        case "SetSelectiveWorkScheduleEnd":
            user["selective_end_approved"] = "Y";
            return Answer(0);

        case "SelectiveWorkInit":
            user["selective_work_init_time"] = F("start_time");
            return Answer(0);

        case "AutonomousWorkInit":
            user["autonomous_work_start_time"] = DateTime.Parse(F("start_time")!).ToString("yyyy-MM-ddTHH:mm:ss");
            return Answer(0);
    }

    return Answer(1, "알 수 없는 명령입니다: " + cmd);
}

app.MapPost("/Handler", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    lock (gate) return Results.Text(Handle(form).ToJsonString(), "application/json; charset=utf-8");
});

app.MapPost("/Set", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    lock (gate)
    {
        // Without user_no the field is set on the whole data (for example agentVersion).
        var user = form.ContainsKey("user_no") ? FindUser(form["user_no"].ToString()) : data;
        if (user == null) return Results.Text(Answer(1, "no user").ToJsonString());
        foreach (var field in form.Where(f => f.Key != "user_no"))
            user[field.Key] = int.TryParse(field.Value, out int number) ? JsonValue.Create(number) : JsonValue.Create(field.Value.ToString());
        return Results.Text(Answer(0).ToJsonString());
    }
});

app.MapGet("/Data", () => { lock (gate) return Results.Text(data.ToJsonString(), "application/json; charset=utf-8"); });

app.MapPost("/Push", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var message = Encoding.UTF8.GetBytes(new JsonObject { ["cmd"] = "ShowMessageBox", ["message"] = form["message"].ToString() }.ToJsonString());
    int sent = 0;
    foreach (var socket in sockets.Where(s => s.Value == form["user_no"].ToString() && s.Key.State == WebSocketState.Open).Select(s => s.Key))
    {
        await socket.SendAsync(message, WebSocketMessageType.Text, true, CancellationToken.None);
        sent++;
    }
    return Results.Text(new JsonObject { ["code"] = 0, ["sent"] = sent }.ToJsonString());
});

app.Map("/ws", async (HttpContext context) =>
{
    if (!context.WebSockets.IsWebSocketRequest || FindUser(context.Request.Query["user_no"]) == null)
    {
        context.Response.StatusCode = 400;
        return;
    }
    using var socket = await context.WebSockets.AcceptWebSocketAsync();
    sockets[socket] = context.Request.Query["user_no"].ToString();
    var buffer = new byte[4096];
    try
    {
        while (socket.State == WebSocketState.Open)
        {
            var received = await socket.ReceiveAsync(buffer, CancellationToken.None);
            if (received.MessageType == WebSocketMessageType.Close)
                await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
        }
    }
    catch (WebSocketException) { }
    finally { sockets.TryRemove(socket, out _); }
});

app.Run();
