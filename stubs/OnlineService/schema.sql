-- The stand-in's tables, applied to both databases at start.
CREATE TABLE IF NOT EXISTS inv (inv_no text, register_user text, forwarding_agent text);
CREATE TABLE IF NOT EXISTS shi (si_ref_no text, register_user text, forwarding_agent text);
CREATE TABLE IF NOT EXISTS pkl (packlist_no text, register_user text, forwarding_agent text);
CREATE TABLE IF NOT EXISTS downloaded (doc_no text, register_user text, "table" text);
CREATE OR REPLACE PROCEDURE add_invoice(inv_no text, register_user text, forwarding_agent text)
LANGUAGE sql AS $$ INSERT INTO inv VALUES ($1, $2, $3) $$;
