/*
 * Example: makes the database if it is missing, prints the free tickets of a date, books those of
 * the given ids that are free in one booking, and prints the free tickets again.
 * Run as: dotnet run example.cs -- DATE [TICKET_ID...]
 */
#:project TicketingSolution.Persistence
#:property PublishAot=false
using TicketingSolution.Domain;
using TicketingSolution.Persistence;
using TicketingSolution.Persistence.Repositories;

using (var context = new TicketingSolutionDbContext())
{
    context.Database.EnsureCreated();
}
var service = new TicketBookingService();
var date = DateTime.Parse(args[0]);
var ids = args.Skip(1).Select(int.Parse).ToList();
var free = Print(service.GetAvailabeTickets(date));
var booking = new TicketBooking { BookedTickets = free.Where(t => ids.Contains(t.Id)).ToList() };
if (booking.BookedTickets.Count > 0)
{
    service.Save(booking);
    Console.WriteLine($"Booked: {string.Join(", ", booking.BookedTickets.Select(t => t.Id))}");
}
Print(service.GetAvailabeTickets(date));

IEnumerable<Ticket> Print(IEnumerable<Ticket> tickets)
{
    Console.WriteLine($"Free tickets on {date:yyyy-MM-dd}:");
    foreach (var t in tickets)
    {
        Console.WriteLine($"  {t.Id} {t.Name}, seat {t.SeatNumber}, price {t.Price}");
    }
    return tickets;
}
