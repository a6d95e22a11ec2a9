/*
 * Opens the toolkit, then prints every list processor, mailer and account field of freshly made
 * customer and display records, bracketed so empty text stays visible.
 */
using System;
using NCOATools_NET;

static class Program {
static void Main() {
// The three wrappers are disposed in reverse order when the block ends.
using (var api = new NCOA_API())
using (var customer = new NCOACustomerData())
using (var info = new NCOADisplayInfo()) {
Console.WriteLine("List processor: [{0}] [{1}] [{2}] [{3}]", customer.listProcessorName,
customer.listProcessorStreet, customer.listProcessorLastLine, customer.listProcessorPhone);
Console.WriteLine("Mailer: [{0}] [{1}] [{2}] [{3}]", customer.mailerName, customer.mailerStreet,
customer.mailerLastLine, customer.mailerPhone);
Console.WriteLine("Account: [{0}] [{1}] [{2}] [{3}] [{4}] [{5}]", info.licenseKey, info.PAFName,
info.userName, info.creditsRemaining, info.lastUsedDate, info.expirationDate);
}
}
}
