// Stand-in for the phone platform: reads typed commands and prints the screen as text after each.
using Host;

// Drives a PhoneHost from typed lines, checking 1-based numbers against the current menu or card
// count and reprinting the screen after each command that acts.
var phone = new PhoneHost();
Console.WriteLine($"{Screen()}\n");
while (Console.ReadLine() is { } line)
{
    var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    var argument = words.Length > 1 ? words[1] : null;
    switch (words.FirstOrDefault())
    {
        case "quit":
            return;
        case "back" when argument is null:
            if (!phone.Back())
            {
                Console.WriteLine("back is not handled: the phone closes the app");
                return;
            }
            break;
        case "menu" when argument is null:
            Console.WriteLine($"{string.Join('\n', Numbered(phone.Menu))}\n");
            continue;
        case "menu" when Number(argument, phone.Menu.Count) is int item:
            phone.Pick(item);
            break;
        case "tap" when Number(argument, phone.Cards.Count) is int card:
            phone.Tap(card);
            break;
        case "link" when argument is not null && phone.Address is not null:
            phone.Follow(argument);
            break;
        default:
            Console.WriteLine($"not a command or number here: {line}");
            continue;
    }
    Console.WriteLine($"{Screen()}\n");
}

string Screen()
{
    List<string> lines = [$"route: {phone.Route}", $"title: {phone.Show().Title}", .. Numbered(phone.Cards)];
    if (phone.Address is { } address)
        lines.Add($"address: {address}");
    return string.Join('\n', lines);
}

static IEnumerable<string> Numbered(List<string> items) => items.Select((item, i) => $"{i + 1}. {item}");

static int? Number(string? text, int count) => int.TryParse(text, out var n) && n >= 1 && n <= count ? n : null;
