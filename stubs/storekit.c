/* Stand-in for the iOS StoreKit bridge the game calls through [DllImport("__Internal")].
 * A request completes on the store's second poll. Product reads bring no product data.
 * Every purchase completes unpaid, with an error message, unless the caller's own process
 * first called StoreStandInPayNextPurchase() (tests only): then the next one is paid.
 * Strings are returned malloc'ed, for the runtime to free. */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <time.h>

static int read_open, read_polls, buy_open, buy_polls, buy_paid, pay_next, bought;
static char product[256];

static char *copy(const char *s) { return strdup(s ? s : ""); }

void InitStore(const char *url) { (void)url; }
void KillStore(void) { read_open = buy_open = 0; }
int CanMakePayments(void) { return 1; }

void ReadProductInfo(const char *key) { (void)key; read_open = 1; read_polls = 0; }
void ReadProductsInfo(const char **keys, int count) { (void)keys; (void)count; read_open = 1; read_polls = 0; }
int IsReadProductInfoRequestCompleted(void) { return read_open && read_polls++ > 0; }
void CloseReadProductInfo(void) { read_open = 0; }
int ProductListSize(void) { return 0; }
char *ProductContentAt(int index, int field) { (void)index; (void)field; return copy(""); }

static void buy(const char *key)
{
  snprintf(product, sizeof product, "%s", key ? key : "");
  buy_open = 1; buy_polls = 0;
  buy_paid = pay_next; pay_next = 0;
  if (buy_paid) bought++;
}

void BuyOne(const char *key) { buy(key); }
void BuyMany(const char *key, int quantity) { (void)quantity; buy(key); }
int IsTransactionCompleted(void) { return buy_open && buy_polls++ > 0; }
int IsTransactionSuccessful(void) { return buy_paid; }
void CloseTransaction(void) { buy_open = 0; }
char *GetErrorMsg(void) { return copy(buy_paid ? "" : "Payment not authorised by the store stand-in"); }

/* The paid transaction's fields, in the order of InAppTransactionFactory.TransactionField. */
char *TransactionContentAt(int field)
{
  char buf[64];
  time_t now = time(NULL);
  switch (field)
  {
    case 0: return copy(product);
    case 1: return copy("1");
    case 2: case 4: snprintf(buf, sizeof buf, "standin-%d", bought); return copy(buf);
    case 3: case 5: strftime(buf, sizeof buf, "%Y-%m-%dT%H:%M:%SZ", gmtime(&now)); return copy(buf);
    default: return copy("");
  }
}

void StoreStandInPayNextPurchase(void) { pay_next = 1; }
